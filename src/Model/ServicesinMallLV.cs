/*
 * Mutable property bag with no logic; both ints default to zero and both strings to null.
 */
namespace solveto.Model
{
    public class ServicesinMallLV
    {
        public int IdServicesinMall { get; set; }
        public int IdMall { get; set; }
        public string headertxt { get; set; }
        public string Texttxt { get; set; }

    }
}

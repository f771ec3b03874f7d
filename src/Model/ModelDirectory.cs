/*
 * Mutable property bag with no logic; unset ints read as zero and unset strings as null.
 */
namespace solveto.Model
{
    public class ModelDirectory
    {
        public int IdDirectory { get; set; }
        public int IdMall { get; set; }
        public int IdDType { get; set; }
        public string DType { get; set; }
        public string Dimage { get; set; }

    } 
}

/*
 * Mutable property bag of one int and three strings, with no logic; unset strings read as null.
 */
namespace solveto.Model
{
    public class ServicesLV
    {
        public int IdServicesLV { get; set; }
        public string ServiceName { get; set; }
        public string ServiceIcon { get; set; }
        public string ServiceNext { get; set; }
    }
  
}

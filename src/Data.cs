/*
 * Plain holder for one mall's identifier, name, image and contact details, with no logic of its
 * own.
 */
namespace solveto
{
    public class Data
    {
        public int IdMall { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public string MallHelpDesk { get; set; }
        public string MallAddress { get; set; }
        public string Mallphone { get; set; }
        public string MallEmail { get; set; }
    }
}

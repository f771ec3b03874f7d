/*
 * Mutable property bag with no logic or validation; unset ints read as zero and unset strings as
 * null.
 */
namespace solveto.Model
{
    public class ModelOE

    {

        public int IdOE { get; set; }

        public int IdMall { get; set; }

        public int idShowroom { get; set; }

        public string showroomName { get; set; }

        public string OffersEvents { get; set; }

        public string OESubject { get; set; }

        public string OEDetails { get; set; }

        /// <summary>
        /// Both dates are plain strings, so nothing here parses, formats or compares them.
        /// </summary>
        public string startDate { get; set; }

        public string EndDate { get; set; }

        public string OEimage { get; set; }
        public string lblTo { get; set; }

    }
}

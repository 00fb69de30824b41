/*
 * Holds one note as settable properties: a long key, the note text, and strings that tie it to a
 * load, a department, another record, its submitter and its time.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class Notes
    {
        public long NoteID { get; set; }
        public string NoteText { get; set; }
        public string LoadNumber { get; set; }
        public string MC_Number { get; set; }
        public string dateSubmitted { get; set; }
        public string submittedBy { get; set; }
        public string Other_ID { get; set; }
        public string Dept { get; set; }
        public string forPrint { get; set; }
        public string System_Time { get; set; }
    }
}

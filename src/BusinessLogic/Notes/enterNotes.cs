/*
 * Stores a note in tblNotes through the shared parameterized update helper and keeps the helper's
 * status text. A static helper also opens the notes window: it places the note table and its
 * context in static fields on frmELNEBEX before creating frmNotes.
 */
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.Notes
{
    public class enterNotes
    {
        /// <summary>The insert's status: "Inserted", "Updated/Ignored" or "Error: " and the message.</summary>
        public string status_ { get; private set; }

        public enterNotes(string _MC, string loadNumber, string otherID, string dept, string noteItself, string submittedBy, string printToDocument = "")
        {
            // INSERT IGNORE makes MySQL skip a row that would violate a unique key instead of
            // raising an error, and the submit time comes from the local clock as a literal.
            string sqlCode = "INSERT IGNORE INTO tblNotes (NoteID,NoteText,LoadNumber," +
                "MC_Number,dateSubmitted,Other_ID,Dept,submittedBy,forPrint) VALUES(NULL,@NoteText,@LoadNumber,@MC_Number,'"
                + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@Other_ID,@Dept,@submittedBy,@forPrint)";

            // Blank or whitespace-only load and other IDs are stored as NULL rather than as empty
            // text.
            string saveLoadNumber = string.IsNullOrWhiteSpace(loadNumber) ? null : loadNumber;
            string saveOtherID = string.IsNullOrWhiteSpace(otherID) ? null : otherID;

            // Names and values are paired by position, so the order of paraName must match the
            // order of paraValue below.
            List<string> paraName = "@NoteText,@LoadNumber,@Other_ID,@Dept,@submittedBy,@forPrint,@MC_Number".Split(',').ToList<string>();

            List<object> paraValue = new List<object>
            {
                noteItself,
                saveLoadNumber,
                saveOtherID,
                dept,
                submittedBy,
                printToDocument == "" ? null : printToDocument,
                _MC
            };

            status_ = DataAccess.updateData.update_with_Parameters(sqlCode, paraName, paraValue, null, null).status_;
        }



        /// <summary>
        /// The static fields must be set before frmNotes is created; the owner ID is trimmed, and
        /// the viewing user comes from time.getUserName, not from _note_user_id.
        /// </summary>
        public static void displayNotesStatic(string _note_dept, string _note_id_number_owner, DataTable noteCarrier,
            string _user_to_view_all_notes = "", string _note_user_id = "")
        {
            frmELNEBEX.dt_Notes_Notes = noteCarrier;
            frmELNEBEX.note_dept = _note_dept;
            frmELNEBEX.note_owner_id_number = _note_id_number_owner.Trim();
            frmELNEBEX.user_to_view_all_notes = _user_to_view_all_notes;
            frmELNEBEX.note_elnebex_user_id = BusinessLogic.time_settings.time.getUserName();

            frmNotes frm2 = new frmNotes();
            frm2.Show();
        }

    }
}

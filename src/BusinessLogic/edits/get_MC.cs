/*
 * Sets the active company number on frmELNEBEX, from a combo box's selected value or from a given
 * string. It then rebuilds the company's document folder path as pre_doc_Destination followed by
 * that number.
 */
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.UI;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.edits
{
    public class get_MC
    {
        public get_MC(ComboBox cmbForMC)
        {
            try
            {
                // With no selection, SelectedValue is null and the exception is swallowed, so the
                // previous company stays active and the path is rebuilt from it.
                frmELNEBEX._MC = cmbForMC.SelectedValue.ToString();
            }
            catch
            {

            }


            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;
        }

        public static void get_MC_too(ComboBox cmbForMC)
        {

            try
            {
                frmELNEBEX._MC = cmbForMC.SelectedValue.ToString();
            }
            catch
            {

            }


            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;

        }


        public static void get_MC_too(string mc_number)
        {
            try
            {
                frmELNEBEX._MC = mc_number;
            }
            catch
            {

            }


            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;

        }
    }
}

using System.Data;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.delete
{
    /// <summary>
    /// Removes a stop from a load's stop grid and renumbers the stops that remain. It changes only
    /// the bound DataTable, not the database.
    /// </summary>
    public class loadStopsDelete
    {
        /// <summary>
        /// Use this with your file's function btnDeleteStopOnStopDGV_Click to delete a certain stop on a load's stops DGV, if stopNumberToDelete is blank then it will delete address listed
        /// </summary>
        /// <param name="currentDataSource">The source once DGV is deleted</param>
        /// <param name="stopAddressToDelete">Stop address string</param>
        /// <param name="stopNumberToDelete">Stop number</param>
        /// <param name="stopNumberColumnName">DB Column name in string format that contains number</param>
        /// <param name="stopAddressColumnName">DB Column name in string format that contains the address</param>
        /// <returns>The remaining stops, renumbered from 1</returns>
        public static DataTable deleteStopOnStopsDGV(DataTable currentDataSource, string stopAddressToDelete, string stopNumberToDelete, string stopNumberColumnName, string stopAddressColumnName)
        {
            DataTable returnDataTable = null;
            //delete whole address, if the stopNumberToDelete is blank
            if (string.IsNullOrWhiteSpace(stopNumberToDelete))
            {
                // With no stop number, every row with the given address is dropped instead, and the
                // rows that remain are sorted by stop number.
                returnDataTable = new DataView(currentDataSource, "NOT " + stopAddressColumnName + " = '" + (stopAddressToDelete ?? string.Empty).Replace("'", "''") + "'", stopNumberColumnName + " ASC", DataViewRowState.CurrentRows).ToTable();
            }
            else
            {
                // The stop number is compared as a quoted string in the filter. Column names go
                // into the filter unescaped, so names containing spaces would break it.
                returnDataTable = new DataView(currentDataSource, "NOT " + stopNumberColumnName + " = '" + stopNumberToDelete + "'", stopNumberColumnName + " ASC", DataViewRowState.CurrentRows).ToTable();
            }
            // The stops are renumbered 1..n in sorted order. For example, deleting stop 2 from
            // stops 1, 2, 3 leaves stops 1 and 2.
            int newStopNumber = 1;
            foreach (DataRow r in returnDataTable.AsEnumerable())
            {
                r[stopNumberColumnName] = newStopNumber;
                newStopNumber++;
            }
            return returnDataTable;
        }
        public loadStopsDelete(int rowIndex, int columnIndex, DataGridView dgvLoadStopsHolder, string stopAddressColumnName, string stopNumberColumnName)
        {
            // A header click gives index -1. These clicks are ignored.
            if (rowIndex > -1 && columnIndex > -1)
            {
                DataTable _dt = loadStopsDelete.deleteStopOnStopsDGV((DataTable)dgvLoadStopsHolder.DataSource, dgvLoadStopsHolder[stopAddressColumnName, rowIndex].Value.ToString(), dgvLoadStopsHolder[stopNumberColumnName, rowIndex].Value.ToString(), stopNumberColumnName, stopAddressColumnName);
                if (_dt != null)
                {
                    // A new table is bound to the grid, so any references to the old DataSource no
                    // longer reflect what the grid shows.
                    dgvLoadStopsHolder.DataSource = _dt;
                }
            }
        }
    }
}

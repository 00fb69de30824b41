/*
 * Resets the load-detail area of Form2 to a blank state and fills it with one load from three
 * entry points: leaving the invoice-number box, leaving the load-number box, and clicking a cell
 * in the load selector grid. Each entry point calls clearLoad before getLoad, passing the load
 * number and the current carrier value frmELNEBEX._MC. The load number is shown in
 * materiallblLastLoad only when getLoad has filled the broker box. When the grid's data source
 * changes, the rows are redrawn and colour-coded, and the form is re-enabled after a carrier
 * change; the grid handlers do nothing while frmLogin.loginInterval holds text.
 */
using SyneRex.DataAccess;
using SyneRex.UI;
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {
        /// <summary>
        /// Returns every load field to its blank default: plain boxes empty, money boxes "$ 0.00",
        /// percent boxes "0.00%", stop and document slots empty, backgrounds LightSkyBlue, summary
        /// labels back to captions with zero amounts, and check boxes unchecked. Callers run it
        /// before getLoad so that values from the previous load do not stay on screen when the new
        /// load lacks them.
        /// </summary>
        private void clearLoad()
        {
            // A chained assignment gives each listed Text the same empty string, read right to
            // left.
            materialDispatcher.Text = materialLoadDate.Text = materialtxtBroker.Text = materialDriver1.Text = materialDriver2.Text
            = materialTruck.Text = materialTrailer.Text = materialtxtInvoiceNumber.Text = "";
            // Money boxes get the formatted text "$ 0.00", a display string rather than a number.
            materialLoadAmount.Text = materialLoadDetention.Text = materialLoadLumper.Text = materialLoadTONU.Text
                = materialOtherAmount.Text = "$ 0.00";

            materialOtherTitle.Text = "";
            materialCarrierPercent.Text = materialDispatcherPercent.Text = "0.00%";

            // Twelve stop slots with four fields each (name, address, date, time), all emptied in
            // one chain.
            materialtxtStop1.Text = materialtxtStop1Address.Text = materialtxtStop1Date.Text = materialtxtStop1Time.Text
                = materialtxtStop2.Text = materialtxtStop2Address.Text = materialtxtStop2Date.Text = materialtxtStop2Time.Text
                = materialtxtStop3.Text = materialtxtStop3Address.Text = materialtxtStop3Date.Text = materialtxtStop3Time.Text
                = materialtxtStop4.Text = materialtxtStop4Address.Text = materialtxtStop4Date.Text = materialtxtStop4Time.Text
                = materialtxtStop5.Text = materialtxtStop5Address.Text = materialtxtStop5Date.Text = materialtxtStop5Time.Text
                = materialtxtStop6.Text = materialtxtStop6Address.Text = materialtxtStop6Date.Text = materialtxtStop6Time.Text
                = materialtxtStop7.Text = materialtxtStop7Address.Text = materialtxtStop7Date.Text = materialtxtStop7Time.Text
                = materialtxtStop8.Text = materialtxtStop8Address.Text = materialtxtStop8Date.Text = materialtxtStop8Time.Text
                = materialtxtStop9.Text = materialtxtStop9Address.Text = materialtxtStop9Date.Text = materialtxtStop9Time.Text
                = materialtxtStop10.Text = materialtxtStop10Address.Text = materialtxtStop10Date.Text = materialtxtStop10Time.Text
                = materialtxtStop11.Text = materialtxtStop11Address.Text = materialtxtStop11Date.Text = materialtxtStop11Time.Text
                = materialtxtStop12.Text = materialtxtStop12Address.Text = materialtxtStop12Date.Text = materialtxtStop12Time.Text = "";


            // Six document slots, each a date and a name.
            materialtxtDocDate1.Text = materialtxtDocName1.Text
                = materialtxtDocDate2.Text = materialtxtDocName2.Text
                = materialtxtDocDate3.Text = materialtxtDocName3.Text
                = materialtxtDocDate4.Text = materialtxtDocName4.Text
                = materialtxtDocDate5.Text = materialtxtDocName5.Text
                = materialtxtDocDate6.Text = materialtxtDocName6.Text = "";

            // The status label is also hidden further down, so it stays blank and invisible until
            // a load sets it.
            lblLoadInfoLoadStatus.Text = "";

            {
                // The inner braces limit bgColor to this colouring step.
                Color bgColor = System.Drawing.Color.LightSkyBlue;

                // Covers every field emptied above, so a cleared form shows one uniform
                // background.
                materialDispatcher.BackColor =
            materialLoadDate.BackColor =
            materialtxtBroker.BackColor =
            materialDriver1.BackColor =
            materialDriver2.BackColor =
            materialTruck.BackColor =
            materialTrailer.BackColor =
            materialLoadAmount.BackColor =
            materialLoadDetention.BackColor =
            materialLoadLumper.BackColor =
            materialLoadTONU.BackColor =
            materialOtherAmount.BackColor =
            materialOtherTitle.BackColor =
            materialDispatcherPercent.BackColor =
            materialCarrierPercent.BackColor =
            materialtxtInvoiceNumber.BackColor =
            materialtxtStop1.BackColor =
            materialtxtStop1Address.BackColor =
            materialtxtStop1Date.BackColor =
            materialtxtStop1Time.BackColor =
            materialtxtStop2.BackColor =
            materialtxtStop2Address.BackColor =
            materialtxtStop2Date.BackColor =
            materialtxtStop2Time.BackColor =
            materialtxtStop3.BackColor =
            materialtxtStop3Address.BackColor =
            materialtxtStop3Date.BackColor =
            materialtxtStop3Time.BackColor =
            materialtxtStop4.BackColor =
            materialtxtStop4Address.BackColor =
            materialtxtStop4Date.BackColor =
            materialtxtStop4Time.BackColor =
            materialtxtStop5.BackColor =
            materialtxtStop5Address.BackColor =
            materialtxtStop5Date.BackColor =
            materialtxtStop5Time.BackColor =
            materialtxtStop6.BackColor =
            materialtxtStop6Address.BackColor =
            materialtxtStop6Date.BackColor =
            materialtxtStop6Time.BackColor =
            materialtxtStop7.BackColor =
            materialtxtStop7Address.BackColor =
            materialtxtStop7Date.BackColor =
            materialtxtStop7Time.BackColor =
            materialtxtStop8.BackColor =
            materialtxtStop8Address.BackColor =
            materialtxtStop8Date.BackColor =
            materialtxtStop8Time.BackColor =
            materialtxtStop9.BackColor =
            materialtxtStop9Address.BackColor =
            materialtxtStop9Date.BackColor =
            materialtxtStop9Time.BackColor =
            materialtxtStop10.BackColor = materialtxtStop10Address.BackColor
            = materialtxtStop10Date.BackColor = materialtxtStop10Time.BackColor
            = materialtxtStop11.BackColor = materialtxtStop11Address.BackColor
            = materialtxtStop11Date.BackColor = materialtxtStop11Time.BackColor
            = materialtxtStop12.BackColor = materialtxtStop12Address.BackColor
            = materialtxtStop12Date.BackColor = materialtxtStop12Time.BackColor
            = materialtxtDocDate1.BackColor = materialtxtDocName1.BackColor
            = materialtxtDocDate2.BackColor = materialtxtDocName2.BackColor
            = materialtxtDocDate3.BackColor = materialtxtDocName3.BackColor
            = materialtxtDocDate4.BackColor = materialtxtDocName4.BackColor
            = materialtxtDocDate5.BackColor = materialtxtDocName5.BackColor
            = materialtxtDocDate6.BackColor = materialtxtDocName6.BackColor = bgColor;
            }

            // Searches only the form's direct child panels for panelLoadDetail; if none has that
            // name, panelDetail stays a new empty panel and the control loops below find nothing.
            List<Panel> panelList = this.Controls.OfType<Panel>().ToList();
            Panel panelDetail = new Panel();
            foreach (Panel ctrPanel in panelList)
            {
                if (ctrPanel.Name == "panelLoadDetail")
                {
                    panelDetail = ctrPanel;
                }
            }

            var txtCtrls = panelDetail.Controls.OfType<MaterialSkin.Controls.MaterialSingleLineTextField>();

            List<MaterialSkin.Controls.MaterialTabControl> tabCtrlList = panelDetail.Controls.OfType<MaterialSkin.Controls.MaterialTabControl>().Cast<MaterialSkin.Controls.MaterialTabControl>()
                .Where(ddCtrl => ddCtrl.Name == "materialTabControlDocs").ToList();

            // Takes the first MaterialTabControl in the panel and its first TabPage, whatever
            // their names; indexing [0] throws ArgumentOutOfRangeException when the panel has no
            // tab control or the tab control has no pages.
            TabPage tabDocs = panelDetail.Controls.OfType<MaterialSkin.Controls.MaterialTabControl>().ToList()[0].Controls.OfType<TabPage>().ToList()[0];
            tabDocs.BackColor = System.Drawing.Color.LightSkyBlue;

            var txtCtrlsTab = tabDocs.Controls.OfType<MaterialSkin.Controls.MaterialSingleLineTextField>();

            // Colours every single-line text field placed directly in the panel, including any not
            // named in the chain above.
            foreach (MaterialSkin.Controls.MaterialSingleLineTextField item in txtCtrls)
            {
                item.BackColor = System.Drawing.Color.LightSkyBlue;
            }

            var lblCtrls = panelDetail.Controls.OfType<MaterialSkin.Controls.MaterialLabel>();

            foreach (MaterialSkin.Controls.MaterialLabel ctrLabel in lblCtrls)
            {
                // Labels still showing designer-default text that contains "materialLabel" are
                // blanked, while labels with real captions keep them.
                if (ctrLabel.Text.Contains("materialLabel"))
                {
                    ctrLabel.Text = "";
                }
            }

            // Applies the same blanking to labels placed directly on the form rather than in the
            // detail panel.
            IEnumerable<MaterialSkin.Controls.MaterialLabel> outsideLabels = this.Controls.OfType<MaterialSkin.Controls.MaterialLabel>();
            foreach (MaterialSkin.Controls.MaterialLabel ctrLabel in outsideLabels)
            {
                if (ctrLabel.Text.Contains("materialLabel"))
                {
                    ctrLabel.Text = "";
                }
            }

            // These three labels get a Roboto 11pt bold font again on each clear.
            materialLabel16.Font = new Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            materialLabel1.Font = new Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            materiallblStopsCount.Font = new Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            materiallblStopsCount.Text = "0 Stops";
            materialbtnViewLoadDocuments.Text = "View Documents: 0";
            materialbtnViewNotes.Text = "Notes: 0";
            lblLoadInfoLoadStatus.Visible = false;
            materiallblLoadColorCodedStatus.Text = "";
            materialLabel31.Text = "";
            materialLabel29.Text = ""; materialLabel27.Text = "";

            // The settlement buttons get captions here and again further down with trailing
            // spaces; the later assignment is the one that stays.
            materialbtnDriver1Settled.Text = "Driver1 Settled:";
            materialbtnDispatcherSettled.Text = "Dispatcher Settled:";
            materialbtnDriver2Settled.Text = "Driver2 Settled:";
            materialbtnOwnerSettled.Text = "Owner Settled:";

            // Blanked first, then materialLabel26 and materialLabel15 are given their captions
            // just below; materiallblEmptyMiles and materialLabel39 stay empty.
            materialLabel26.Text =
            materialLabel15.Text = materiallblEmptyMiles.Text = materialLabel39.Text = "";


            // Caption labels return to their text with a zero amount, so an empty form shows "$
            // 0.00" rather than old totals.
            materialLabel26.Text = "Invoice Age (Days): ";
            materialLabel15.Text = "Invoiced:               $ 0.00   ";
            materialLabel27.Text = "Dispatcher Name:  ";
            materialLabel28.Text = "Factored:       $ 0.00   ";
            materialLabel32.Text = "From Factored:    $ 0.00   ";
            materialLabel31.Text = "Driver1 Name:  ";
            materialLabel30.Text = "From Broker: $ 0.00   ";
            materialLabel29.Text = "Driver2 Name:  ";
            materialLabel36.Text = "Driver1 Settled:    ";
            materialLabel35.Text = "Driver2 Settled:    ";
            materialLabel34.Text = "Dispatcher Settled: ";
            materialLabel33.Text = "Owner Settled:      ";
            materialbtnDriver1Settled.Text = "Driver1 Settled:  ";
            materialbtnDispatcherSettled.Text = "Dispatcher Settled: ";
            materialbtnDriver2Settled.Text = "Driver2 Settled:  ";
            materialbtnOwnerSettled.Text = "Owner Settled: ";
            materialLabel14.Text = materialLabel40.Text = "";

            // The arrive/depart grid is hidden until a load is shown.
            dgvLoadArriveDepart.Visible = false;

            // Both check boxes are unchecked, and the cancel/restore and broker-number labels are
            // emptied with them.
            materialCheckBox1.CheckState = CheckState.Unchecked;
            lblCancelOrRestore.Text = "";
            materialLabelBrokerNumber.Text = "";
            materialCheckBoxEditBroker.CheckState = CheckState.Unchecked;

        }

        /// <summary>
        /// Shows the click time in label1 and re-runs the row colour-coding on the load selector
        /// without reloading its data.
        /// </summary>
        private void btnForm2Button_Click(object sender, EventArgs e)
        {
            label1.Text = "Just clicked: " + DateTime.Now.ToString();
            color_code_loads(dgvLoadSelector);
        }

        private void materialtxtInvoiceNumber_Leave(object sender, EventArgs e)
        {
            // The carrier value is read once and used both to gate getLoad and to pass to it.
            string mccNumber = frmELNEBEX._MC;
            string loadNumber = "";
            string invoiceNumber = materialtxtInvoiceNumber.Text;
            // Tabbing through an empty invoice box keeps the load on screen.
            if (string.IsNullOrWhiteSpace(invoiceNumber))
            {
                return;
            }

            // Looks up the load that carries this invoice number under the current carrier
            // (frmELNEBEX._MC). Both values are escaped with MySqlHelper.EscapeString because they are
            // concatenated into the SQL text, and a null becomes an empty string first. LIMIT 1
            // keeps only the first match when more than one load shares an invoice number.
            DataTable dt = getData.get_dt("SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND LoadInvoiceNumber = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(invoiceNumber ?? "") + "' AND LoadInvoiceNumber IS NOT NULL LIMIT 1");

            // With no matching row loadNumber stays empty, so the form is still cleared below but
            // getLoad is skipped, leaving a blank form.
            if (dt.Rows.Count > 0)
            {
                loadNumber = dt.Rows[0]["LoadNumber"].ToString();
            }

            // Clearing comes after the lookup, so a failed lookup leaves the form blank.
            clearLoad();

            if (!string.IsNullOrWhiteSpace(mccNumber) && !string.IsNullOrWhiteSpace(loadNumber))
            {
                getLoad(loadNumber, mccNumber);

                // A filled broker box after getLoad is the sign that a load was found; only then
                // is it recorded as the last load.
                if (!string.IsNullOrWhiteSpace(materialtxtBroker.Text))
                {
                    materiallblLastLoad.Text = loadNumber;
                }
            }
        }

        /// <summary>
        /// Unlike the invoice handler, this clears the form even when the load-number box is empty;
        /// getLoad runs only when both the load number and the carrier have text.
        /// </summary>
        private void materialtxtLoadNumber_Leave(object sender, EventArgs e)
        {
            string mccNumber = frmELNEBEX._MC;
            string loadNumber = materialtxtLoadNumber.Text;

            clearLoad();

            if (!string.IsNullOrWhiteSpace(mccNumber) && !string.IsNullOrWhiteSpace(loadNumber))
            {
                getLoad(loadNumber, mccNumber);

                if (!string.IsNullOrWhiteSpace(materialtxtBroker.Text))
                {
                    materiallblLastLoad.Text = loadNumber;
                }
            }
        }

        private void dgvLoadSelector_DataSourceChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
                return; // Dont refresh data Grid View whoile "proceesing" by not drawing and overlapping, happens when its an interval timer

            // The grid is laid out first, then its rows are coloured, then the saved column
            // display order is applied.
            displayLoads(dgvLoadSelector);
            color_code_loads(dgvLoadSelector);
            getAndSetDisplayIndex();

            // After a carrier change the form is enabled again once the grid has new data, and the
            // flag is reset so later refreshes skip this step.
            if (frmELNEBEX.currentlyChangingCarrier)
            {
                frmELNEBEX.currentlyChangingCarrier = false;
                Enabled = true;
            }
        }

        /// <summary>
        /// A plain click on the grid turns multi-select on; clicking cell content turns it off
        /// again after loading the load.
        /// </summary>
        private void dgvLoadSelector_Click(object sender, EventArgs e)
        {
            dgvLoadSelector.MultiSelect = true;
        }
        private void dgvLoadSelector_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
                return; // Dont refresh data Grid View whoile "proceesing" by not drawing and overlapping, happens when its an interval timer

            string mccNumber = frmELNEBEX._MC;
            string loadNumber = "";
            // Header clicks report a row or column index of -1 and are ignored, so only body cells
            // load a load.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The clicked row's LoadNumber cell is copied into the load-number box so that the
                // box matches the load being shown.
                loadNumber = dgvLoadSelector["LoadNumber", e.RowIndex].Value.ToString();
                materialtxtLoadNumber.Text = loadNumber;

                clearLoad();

                if (!string.IsNullOrWhiteSpace(mccNumber) && !string.IsNullOrWhiteSpace(loadNumber))
                {
                    getLoad(loadNumber, mccNumber);

                    if (!string.IsNullOrWhiteSpace(materialtxtBroker.Text))
                    {
                        materiallblLastLoad.Text = loadNumber;
                    }
                }
                // Multi-select goes off only after a body cell click; header clicks leave it as it
                // was.
                dgvLoadSelector.MultiSelect = false;
            }
        }

    }
}

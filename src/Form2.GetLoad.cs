/*
 * Fills Form2's load-detail view for one load, then adds live driver and truck data to it. getLoad
 * gets the load either from getData.load_Data, by number and company code, or from a Load passed
 * in. It writes the header, stop and document fields into the form's text controls. Its finally
 * block then sets the status colors, billing and settlement labels, address formatting, a
 * duplicate-load check and a broker stop-code prompt. If an API key is present, a BackgroundWorker
 * then queries KeepTruckingAPI for locations and hours of service while the UI thread keeps
 * pumping messages. sqlValue and filterValue escape the values placed into the SQL and
 * DataTable.Select strings built here.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.address_distance;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using SyneRex.UI;
using MaterialSkin.Controls;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI;
using Load = SyneRex.BusinessLogic.Load_Data.Load;

namespace SyneRex
{
	public partial class Form2 : MaterialForm
	{
		/// <summary>
		/// Looks up loadNumber under company code _MC unless loadData is supplied, in which case
		/// loadData and its Stop_All become the load and stops and load_Wrapper stays null. When
		/// the lookup returns no load rows and no loadData was given, the method returns early, but
		/// the finally block still runs. In that case load is null, so everything guarded by load
		/// != null there is skipped.
		/// </summary>
		private void getLoad(string loadNumber, string _MC = "010101", Load loadData = null)
		{
			// These locals are declared outside the worker delegates so that DoWork can fill them
			// on the worker thread and RunWorkerCompleted can read them afterwards on the UI
			// thread.
			KeepTruckingAPI.VehicleLocation_Get truckLoc;
			KeepTruckingAPI.DriverLocation_Get driverLoc;
			DataTable dtTimess;
			DateTime lastChecktime;
			string statementToDestination;
			Load_Data load_Wrapper = null;
			Load_Data.Load load = null;
			List<Load_Data.Stop> stops = null;
			// The document destination is built from the static frmELNEBEX._MC, not from the _MC
			// parameter of this method.
			frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;
			frmELNEBEX.load_header = time.coNameCaption("") + "  | LoadNumber " + loadNumber;
			// The driver and dispatcher tables are read once here and used later, in the finally
			// block, to look up names and contact phones for the labels.
			DataTable drivers = getData.getTableData("Drivers");
			DataTable dispatchers = getData.getTableData("Dispatchers");
			// gettingLoad stays "Yes" while the fields are filled and is cleared in the finally
			// block, so it is reset on the early return as well.
			gettingLoad = "Yes";
			try
			{
				if (loadData == null)
					load_Wrapper = getData.load_Data(loadNumber, _MC);
				// With a supplied loadData, load_Wrapper is null, so execution continues past this
				// check only because loadData is not null.
				if (load_Wrapper == null || load_Wrapper.Load_All == null || load_Wrapper.Load_All.Count < 1)
				{
					if (loadData == null)
						return;
				}
				showAlert.getProcessingCounter("Getting Load", "Please wait...", 50);
				// The worker only sleeps 30 ms. The loop below calls Application.DoEvents until
				// the worker finishes, so the caller is blocked while the message loop keeps
				// running, including for the processing counter shown just before.
				BackgroundWorker gettingLoadafter = new BackgroundWorker();
				gettingLoadafter.DoWork += delegate (object s, DoWorkEventArgs ee)
				{
					Thread.Sleep(30);
				};

				gettingLoadafter.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs ee)
				{
				};

				gettingLoadafter.RunWorkerAsync();

				while (gettingLoadafter.IsBusy)
				{
					Application.DoEvents();
				}

				if (loadData == null)
				{
					load = load_Wrapper.Load_All[0];
					stops = load_Wrapper.Stop_All;
				}
				else
				{
					load = loadData;
					stops = loadData.Stop_All;
				}
				{
					// A load whose LoadNumber is null is not displayed: clearLoad runs instead of
					// filling the fields.
					if (load.LoadNumber != null)
					{
						// current_load holds the whole wrapper, not the single Load, and it is
						// null when loadData was supplied.
						current_load = load_Wrapper;
						Form _Window = this;
						_Window.Text = "Load Info  -  Load Number:  " + loadNumber;

						// Searches the form's direct Panel children for one named panelLoadDetail
						// and keeps the last match. If no panel matches, an empty new Panel is
						// used, and the control queries below find nothing in it.
						List<Panel> panel = _Window.Controls.OfType<Panel>().ToList<Panel>();
						Panel panelLoadDetail = new Panel();
						foreach (Panel p in panel)
						{
							if (p.Name == "panelLoadDetail")
							{
								panelLoadDetail = p;
							}
						}
						// controls is a deferred LINQ query, so each Where below enumerates the
						// panel's text fields again.
						IEnumerable<MaterialSingleLineTextField> controls = panelLoadDetail.Controls.OfType<MaterialSingleLineTextField>();

						List<MaterialTabControl> controlsTab = panelLoadDetail.Controls.OfType<MaterialTabControl>().Cast<MaterialTabControl>().Where(ddCtrl => ddCtrl.Name == "materialTabControlDocs").ToList();

						// The document rows are looked up among the text fields on the first tab
						// page of the first tab control inside the panel.
						IEnumerable<MaterialSingleLineTextField> controlst = panelLoadDetail.Controls.OfType<MaterialTabControl>().ToList<MaterialTabControl>()[0].Controls.OfType<TabPage>().ToList<TabPage>()[0].Controls.OfType<MaterialSingleLineTextField>();
						// Fields are matched by a substring of their Name, so a field whose name
						// contains more than one key gets several assignments and the last
						// matching check wins. For example, a name containing "DispatcherPercent"
						// also contains "Dispatcher", so it is first given LoadDispatcher and then
						// overwritten with the formatted fee percentage.
						foreach (MaterialSingleLineTextField c in controls)
						{
							if (c.Name.Contains("LoadNumber"))
							{
								// Only the LoadNumber field falls back to the requested loadNumber
								// when the stored number is blank. Every other field is blanked or
								// zeroed whenever LoadNumber is blank.
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadNumber == null)
									c.Text = loadNumber;
								else
									c.Text = load.LoadNumber.ToString();
							}
							if (c.Name.Contains("Broker"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadBroker == null)
									c.Text = "";
								else
									c.Text = load.LoadBroker.ToString();
							}
							if (c.Name.Contains("Driver1"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadDriver1 == null)
									c.Text = "";
								else
									c.Text = load.LoadDriver1.ToString();
							}
							if (c.Name.Contains("Dispatcher"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || (load.LoadDispatcher == null))
									c.Text = "";
								else
									c.Text = load.LoadDispatcher.ToString();
							}

							if (c.Name.Contains("CarrierPercent"))
							{
								// A null or blank LoadDispatchPercent shows "0.00%".
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadDispatchPercent == null || string.IsNullOrWhiteSpace(load.LoadDispatchPercent.ToString()))
									c.Text = "0.00%";
								else
									c.Text = new formatMy(load.LoadDispatchPercent.ToString(), 2, 3).PercentToDisplay_1;
							}
							if (c.Name.Contains("DispatcherPercent"))
							{
								// The DispatcherPercent field shows LoadDispatchFee, run through
								// the same percent formatter used for the carrier percentage.
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || (load.LoadDispatchFee == null) || string.IsNullOrWhiteSpace(load.LoadDispatchFee.ToString()))
									c.Text = "0.00%";
								else
									c.Text = new formatMy(load.LoadDispatchFee.ToString(), 2, 3).PercentToDisplay_1;
							}

							if (c.Name.Contains("Driver2"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || string.IsNullOrWhiteSpace(load.LoadDriver2))
									c.Text = "";
								else
									c.Text = load.LoadDriver2.ToString();
							}
							if (c.Name.Contains("LoadDate"))
							{
								// LoadDate is parsed with DateTime.Parse in the current culture
								// and redisplayed as MM/dd/yyyy.
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || string.IsNullOrWhiteSpace(load.LoadDate))
									c.Text = "";
								else
									c.Text = DateTime.Parse(load.LoadDate.ToString()).ToString("MM/dd/yyyy");
							}
							if (c.Name.Contains("LoadAmount"))
							{
								// Money values are parsed with double.Parse and shown in the "$
								// #,##0.00" format, so 1234.5 becomes "$ 1,234.50". A null value
								// shows "$ 0.00".
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadAmount == null)
									c.Text = "$ 0.00";
								else
									c.Text = double.Parse(load.LoadAmount.ToString()).ToString("$ #,##0.00");
							}
							if (c.Name.Contains("LoadLumper"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadLumper == null)
									c.Text = "$ 0.00";
								else
									c.Text = double.Parse(load.LoadLumper.ToString()).ToString("$ #,##0.00");
							}
							if (c.Name.Contains("LoadDetention"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadDetention == null)
									c.Text = "$ 0.00";
								else
									c.Text = double.Parse(load.LoadDetention.ToString()).ToString("$ #,##0.00");
							}
							if (c.Name.Contains("LoadTONU"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadTONU == null)
									c.Text = "$ 0.00";
								else
									c.Text = double.Parse(load.LoadTONU.ToString()).ToString("$ #,##0.00");
							}
							if (c.Name.Contains("OtherAmount"))
							{
								// Unlike the other amounts, OtherAmount also treats a blank string
								// as zero rather than passing it to double.Parse.
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || string.IsNullOrWhiteSpace(load.LoadOther1))
									c.Text = "$ 0.00";
								else
									c.Text = double.Parse(load.LoadOther1.ToString()).ToString("$ #,##0.00");
							}
							if (c.Name.Contains("OtherTitle"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadOtherTitle1 == null)
									c.Text = "";
								else
									c.Text = load.LoadOtherTitle1.ToString();
							}
							if (c.Name.Contains("materialTruck"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadTruck == null)
									c.Text = "";
								else
									c.Text = load.LoadTruck.ToString();
							}
							if (c.Name.Contains("materialTrailer"))
							{
								if (string.IsNullOrWhiteSpace(load.LoadNumber) || load.LoadTrailer == null)
									c.Text = "";
								else
									c.Text = load.LoadTrailer.ToString();
							}
						}

						materialtxtInvoiceNumber.Text = load.LoadInvoiceNumber;

						// All 12 stop rows are always written. Rows beyond stops.Count keep their
						// number but get a blank address, date and time, so three stops fill rows
						// 1 to 3 and blank rows 4 to 12. Each lookup takes the first control whose
						// name matches exactly, so the four controls for each of the 12 rows must
						// exist.
						for (int i = 0; i < 12; i++)
						{
							string mtxtStop = string.Format("materialtxtStop{0}", i + 1);
							MaterialSingleLineTextField mm1 = controls.Where(ctr => ctr.Name == string.Format("materialtxtStop{0}", i + 1)).Select(a => a).ToList()[0];
							mm1.Text = (i + 1).ToString();
							MaterialSingleLineTextField mm2 = controls.Where(ctr => ctr.Name == string.Format("materialtxtStop{0}Address", i + 1)).Select(a => a).ToList()[0];
							mm2.Text = i < stops.Count ? stops[i].Stop_Address.ToString() : "";
							string mm3 = "";
							string mm4 = "";
							// A stop's time is shown only when its date is present, and it is
							// formatted on a 12-hour clock as hh:mm tt.
							if (i < stops.Count && stops[i].Stop_Date != null && !string.IsNullOrWhiteSpace(stops[i].Stop_Date.ToString()))
							{
								mm3 = DateTime.Parse(stops[i].Stop_Date.ToString()).ToString("MM/dd/yyyy");
								mm4 = stops[i].Stop_Time == null ? "" : DateTime.Parse(stops[i].Stop_Time.ToString()).ToString("hh:mm tt");
							}
							MaterialSingleLineTextField mm5 = controls.Where(ctr => ctr.Name == string.Format("materialtxtStop{0}Date", i + 1)).Select(a => a).ToList()[0];
							mm5.Text = mm3;
							MaterialSingleLineTextField mm6 = controls.Where(ctr => ctr.Name == string.Format("materialtxtStop{0}Time", i + 1)).Select(a => a).ToList()[0];
							mm6.Text = mm4;
						}
						// The label pluralizes on the count: one document gives "1 Load Document
						// Below", and three give "3 Load Documents Below".
						materialLabel16.Text = string.Format("{0} Load Document{1} Below", load_Wrapper.Documents_All.Count, load_Wrapper.Documents_All.Count == 1 ? "" : "s");


						// The button starts at zero and is updated only when the wrapper has at
						// least one document.
						materialbtnViewLoadDocuments.Text = "View Documents: " + 0.ToString();
						if (load_Wrapper != null && load_Wrapper.Documents_All != null && load_Wrapper.Documents_All.Count > 0)
						{
							materialbtnViewLoadDocuments.Text = string.Format("View Documents: {0}", load_Wrapper.Documents_All.Count);
							// Six document rows are written, so only the first six documents
							// appear. Rows past the document count get blank text, and every
							// written row is colored LightSkyBlue. A row reads as the title, a
							// fixed run of spaces, then the file name.
							for (int i = 0; i < 6; i++)
							{
								string mm0 = "";
								string mm1 = "";
								if (i < load_Wrapper.Documents_All.Count && !string.IsNullOrWhiteSpace(load_Wrapper.Documents_All[i].Doc_Title.ToString()))
								{
									mm0 = DateTime.Parse(load_Wrapper.Documents_All[i].Doc_Date.ToString()).ToString("MM/dd/yyyy   hh:mm tt");
									mm1 = load_Wrapper.Documents_All[i].Doc_Title.ToString() + "                          " + load_Wrapper.Documents_All[i].Doc_Name.ToString();
								}
								MaterialSingleLineTextField mm2 = controlst.Where(ctr => ctr.Name == string.Format("materialtxtDocName{0}", i + 1)).Select(a => a).ToList()[0];
								mm2.Text = mm1;
								mm2.BackColor = System.Drawing.Color.LightSkyBlue;
								MaterialSingleLineTextField mm3 = controlst.Where(ctr => ctr.Name == string.Format("materialtxtDocDate{0}", i + 1)).Select(a => a).ToList()[0];
								mm3.Text = mm0;
								mm3.BackColor = System.Drawing.Color.LightSkyBlue;
							}
						}
					}
					else
					{
						clearLoad();
					}
				}
			}
			catch { }
			finally
			{

				// This runs even when load is null. The first color-code result sets the status
				// label's colors and text, and an empty CodeValue is shown as "Completed".
				List<format.color_code_load_result> resultColorCode = format.color_code_load(null, null, load);
				if (resultColorCode.Count > 0)
				{
					materiallblLoadColorCodedStatus.Font = new Font("Segoe UI Black", 16, FontStyle.Regular);
					format.controlBackColorAndForeColor(materiallblLoadColorCodedStatus, resultColorCode[0].CodeBackColor, resultColorCode[0].CodeForeColor);
					materiallblLoadColorCodedStatus.Text = resultColorCode[0].CodeValue == "" ? "Completed" : resultColorCode[0].CodeValue;
					materiallblLoadColorCodedStatus.Visible = true;
					format.controlBackColorAndForeColor(materiallblLoadColorCodedStatus, resultColorCode[0].CodeBackColor, resultColorCode[0].CodeForeColor);
				}
				if (load != null)
				{
					// Each invoice, factoring, receipt and settlement value goes through formatMy.
					// Date fields use one pair of arguments and money fields use another.
					string invoiceDate = new formatMy(load.LoadInvoiceDate, 1, 2).DateToDisplay;
					string invoiceAmount = new formatMy(load.LoadInvoiceAmount, 2, 2).MoneyToDisplay;
					string factoredDate = new formatMy(load.LoadFactoredDate, 1, 2).DateToDisplay;
					string factoredAmount = new formatMy(load.LoadFactoredAmount, 2, 2).MoneyToDisplay;
					string factoredReceiptDate = new formatMy(load.LoadFactoredAmountReceiptDate, 1, 2).DateToDisplay;
					string factoredReceiptAmount = new formatMy(load.LoadFactoredAmountReceipt, 2, 2).MoneyToDisplay;
					string brokerReceiptDate = new formatMy(load.LoadBrokerAmountReceiptDate, 1, 2).DateToDisplay;
					string brokerReceiptAmount = new formatMy(load.LoadBrokerAmountReceipt, 2, 2).MoneyToDisplay;
					string reserveReceiptDate = new formatMy(load.LoadReserveAmountReceiptDate, 1, 2).DateToDisplay;
					string reserveReceiptAmount = new formatMy(load.LoadReserveAmountReceipt, 2, 2).MoneyToDisplay;
					string settledDateOwner = new formatMy(load.LoadDriver1SettleDate, 1, 2).DateToDisplay;
					string settledDateDriver2 = new formatMy(load.LoadDriver2SettleDate, 1, 2).DateToDisplay;
					string settledDateDispatcher = new formatMy(load.LoadDispatcherSettleDate, 1, 2).DateToDisplay;
					string settledDateBroker = new formatMy(load.LoadOwnerSettleDate, 1, 2).DateToDisplay;
					string deadMileOneStartAndStop = load.deadHeadStartStop;
					string milesMapped = load.LoadMappedMileage;
					string deadMilsMapped = load.LoadMappedDeadHeadMileage;
					string loadBrokerContact = load.LoadBrokerContact;
					string loadBrokerPhone = load.LoadBrokerPhone;
					string loadBrokerEmail = load.LoadBrokerEmail;
					string loadBrokerInvoicingEmail = load.LoadBrokerInvoiceEmail;
					string pickUpNumber = load.LoadPickUpNumber;

					materiallblStopsCount.Text = string.Format("{0} Stops ({1} miles)", stops.Count, load.LoadMappedMileage);
					// Invoice age is blank when there is no invoice date. Otherwise it is the
					// number of days from the invoice date to the broker receipt date, or to now
					// if no receipt is recorded, formatted with "#0", so 45.6 days shows as 46.
					materialLabel26.Text = "Invoice Age (Days): " + (string.IsNullOrWhiteSpace(load.LoadInvoiceDate) ? "" : string.IsNullOrWhiteSpace(load.LoadBrokerAmountReceiptDate) ? DateTime.Now.Subtract(DateTime.Parse(load.LoadInvoiceDate)).TotalDays.ToString("#0") : DateTime.Parse(load.LoadBrokerAmountReceiptDate).Subtract(DateTime.Parse(load.LoadInvoiceDate)).TotalDays.ToString("#0"));
					materialLabel15.Text = "Invoiced:               " + invoiceAmount + "   " + invoiceDate;
					// The names and contact phones come from the Drivers and Dispatchers tables
					// read at the start of getLoad.
					materialLabel27.Text = "Dispatcher Name:  " + Searches.dispatcherNameAndContactPhone(load.LoadDispatcher, dispatchers, null);
					materialLabel28.Text = "Factored:       " + factoredAmount + "   " + factoredDate;
					materialLabel32.Text = "From Factored:    " + factoredReceiptAmount + "   " + factoredReceiptDate;
					materialLabel31.Text = "Driver1 Name:  " + Searches.driverNameAndContactPhone(load.LoadDriver1, drivers, null);
					materialLabel30.Text = "From Broker: " + brokerReceiptAmount + "   " + brokerReceiptDate;
					materialLabel29.Text = "Driver2 Name:  " + Searches.driverNameAndContactPhone(load.LoadDriver2, drivers, null);

					//Displaying load settlement information 
					materialLabel36.Text = "Driver1 Settled:    " + settledDateOwner;
					materialLabel35.Text = "Driver2 Settled:    " + settledDateDriver2;
					materialLabel34.Text = "Dispatcher Settled: " + settledDateDispatcher;
					materialLabel33.Text = "Owner Settled:      " + settledDateBroker;
					materialbtnDriver1Settled.Text = "Driver1 Settled:  " + settledDateOwner;
					materialbtnDispatcherSettled.Text = "Dispatcher Settled: " + settledDateDispatcher;
					materialbtnDriver2Settled.Text = "Driver2 Settled:  " + settledDateDriver2;
					materialbtnOwnerSettled.Text = "Owner Settled: " + settledDateBroker;
					// Note and adjustment counts fall back to 0 when the wrapper or its list is
					// null, for example when loadData was supplied.
					materialLabel38.Text = string.Format("Notes: {0}", load_Wrapper != null && load_Wrapper.Notes_All != null ? load_Wrapper.Notes_All.Count : 0);
					materialLabel37.Text = string.Format("Adjustments: {0}", load_Wrapper != null && load_Wrapper.Adjustments_All != null ? load_Wrapper.Adjustments_All.Count : 0);
					materialbtnViewNotes.Text = string.Format("Notes: {0}", load_Wrapper != null && load_Wrapper.Notes_All != null ? load_Wrapper.Notes_All.Count : 0);
					materialbtnViewAdjustments.Text = string.Format("Adjustments: {0}", load_Wrapper != null && load_Wrapper.Adjustments_All != null ? load_Wrapper.Adjustments_All.Count : 0);

					materialbtnViewNotes.Width = materialbtnNewDocument.Width;
					materialbtnViewAdjustments.Width = materialbtnViewLoadDocuments.Width;

					setInvoiceAndFactorLocationsAndSize();

					// Shows who submitted the earliest document, ordering by dateSubmitted
					// ascending and taking the first. It shows a blank when there are no
					// documents.
					List<string> mm2 = load_Wrapper == null ? new List<string>() : load_Wrapper.Documents_All.OrderBy(dr => dr.dateSubmitted).Select(dr => dr.submittedBy).ToList();
					string subBy = mm2.Count > 0 ? mm2[0] : "";
					materialLabel39.Text = subBy;
					materialLabel39.Font = new Font("Segoe UI", 8, FontStyle.Regular);

					// The empty-miles label and the Cancel/Restore label are reset on every call,
					// before the status checks below may change them. The Cancel/Restore label is
					// placed 5 px below the save button.
					materiallblEmptyMiles.Text = "Empty Miles: " + deadMilsMapped;
					materiallblEmptyMiles.BackColor = panelLoadDetail.BackColor;
					materiallblEmptyMiles.ForeColor = Color.Black;
					lblCancelOrRestore.Text = "Cancel Load";
					lblCancelOrRestore.BackColor = Color.Orange;
					lblCancelOrRestore.Left = materialbtnSaveLoad.Left;
					lblCancelOrRestore.Top = materialbtnSaveLoad.Top + materialbtnSaveLoad.Height + 5;

					// Cancellation takes priority over the empty-miles warning. Only a load that
					// is not cancelled, and whose mapped dead-head miles parse as a number above
					// frmELNEBEX.emptyMilesWarningThreshhold, is highlighted dark red on yellow.
					// If the threshold were 150, 180 miles would be highlighted and a non-numeric
					// value never would.
					if (!string.IsNullOrWhiteSpace(load.Cancelled))
					{
						lblLoadInfoLoadStatus.Font = new Font("Segoe UI", 7, FontStyle.Regular);
						lblLoadInfoLoadStatus.Visible = true;
						lblLoadInfoLoadStatus.Text = load.Cancelled;
						lblCancelOrRestore.Text = "Restore Load";
						lblCancelOrRestore.BackColor = Color.LightGreen;
					}
					else if (double.TryParse(deadMilsMapped, out double deadMiles) && deadMiles > frmELNEBEX.emptyMilesWarningThreshhold)
					{
						materiallblEmptyMiles.BackColor = Color.DarkRed;
						materiallblEmptyMiles.ForeColor = Color.Yellow;
					}
					else
					{
						// Only this branch restores the panel background and hides the status
						// label. The warning branch leaves both as they were.
						Thread.Sleep(50);
						panelLoadDetail.BackColor = frmELNEBEX.lightLightGray;
						lblLoadInfoLoadStatus.Visible = false;
					}

					// Each non-blank stop address that does not split into exactly four
					// comma-separated parts is passed through
					// addressValidater.getFormattedAddress. A three-part address is reformatted,
					// and a four-part one is left unchanged.
					List<MaterialSingleLineTextField> AddressFields = new List<MaterialSingleLineTextField>() { materialtxtStop1Address, materialtxtStop2Address, materialtxtStop3Address, materialtxtStop4Address, materialtxtStop5Address, materialtxtStop6Address, materialtxtStop7Address, materialtxtStop8Address, materialtxtStop9Address, materialtxtStop10Address, materialtxtStop11Address, materialtxtStop12Address };
					foreach (MaterialSingleLineTextField field in AddressFields)
					{
						if (!string.IsNullOrWhiteSpace(field.Text) && field.Text.Split(',').Length != 4)
						{
							field.Text = addressValidater.getFormattedAddress(field.Text);
						}
					}

					// The duplicate check queries tblLoads1 for rows that are not cancelled and
					// not marked duplicate, with the same company, date in yyyy-MM-dd form, first
					// two stops, amount and first driver. Only more than one match opens the
					// duplicate window, so a single matching row does not. A blank LoadDate skips
					// the query and uses an empty table.
					DataTable dt = string.IsNullOrWhiteSpace(load.LoadDate) ? new DataTable() : getData.get_dt("SELECT * FROM tblLoads1 WHERE LoadThisCo = '" + sqlValue(frmELNEBEX._MC) + "' AND LoadDate = '" + DateTime.Parse(load.LoadDate).ToString("yyyy-MM-dd") + "' AND Stop1 = '" + sqlValue(load.Stop1) + "' AND Stop2 = '" + sqlValue(load.Stop2) + "' AND LoadAmount = '" + sqlValue(load.LoadAmount) + "' AND LoadDriver1 = '" + sqlValue(load.LoadDriver1) + "' AND Cancelled IS NULL AND is_duplicate IS NULL");
					if (dt.Rows.Count > 1)
					{
						// The matching rows and the documents are handed over through static
						// fields before the window is created and shown without blocking.
						frmDuplicateLoad.duplicateLoads = dt;
						// Lists all Confirmation documents for _MC, newest first, so the duplicate
						// window can show them. Note this uses the _MC parameter while the check
						// above uses frmELNEBEX._MC.
						frmDuplicateLoad.duplicateLoadDocs = getData.get_dt("SELECT Doc_ID, LoadNumber,Doc_Title,submittedBy,dateSubmitted,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + sqlValue(_MC) + "' AND Doc_Title = 'Confirmation' ORDER BY Doc_ID DESC");
						frmDuplicateLoad duplicateLoads = new frmDuplicateLoad()
						{


						};
						duplicateLoads.Show();
					}
					// For loads from AMAZON brokers, a stop address with no comma is treated as a
					// bare code rather than a full address and is listed for entry. A null
					// LoadBroker skips this.
					if (load.LoadBroker != null && load.LoadBroker.Contains("AMAZON"))
					{
						List<string> amazonStops = new List<string>();
						foreach (Load_Data.Stop stop in stops)
						{
							if (!string.IsNullOrWhiteSpace(stop.Stop_Address))
							{
								if (stop.Stop_Address.Split(',').Length == 1 || !stop.Stop_Address.Contains(","))
								{
									amazonStops.Add(stop.Stop_Address);
								}
							}
						}
						// For that one company code, a fixed test entry is always appended, so the
						// codes window opens even when every stop has a comma.
						if (frmELNEBEX._MC == "010104")
						{
							amazonStops.Add("AMAZON_TEST_CODE");
						}
						if (amazonStops.Count > 0)
						{
							// The collected codes are passed through a static field, then the
							// window is shown without blocking.
							frmAmazonCodes.amazonCodes = amazonStops;
							frmAmazonCodes amazonCodes = new frmAmazonCodes()
							{


							};
							amazonCodes.Show();
						}
					}

				}


				// Both values are cleared before the location lookup, so they mark the end of the
				// load fill even while the ELD data is still being fetched.
				frmProcessCounter.processingStatement = "";
				gettingLoad = "";
				// The API key is fetched again on every call. The location step runs only when a
				// load exists and the key is longer than four characters.
				frmELNEBEX.API_Key = KeepTruckingAPI.getAPI_KT();

				if (load != null && frmELNEBEX.API_Key.Length > 4)
				{
					truckLoc = null;
					driverLoc = null;
					statementToDestination = "";
					// State shared with the worker is reset here. dtTimess gets two string
					// columns, Title and Value, and is bound to dgvHoursOfService only in the
					// completion handler.
					lastChecktime = new DateTime();
					dtTimess = new DataTable();
					dtTimess.Columns.Add("Title", typeof(string));
					dtTimess.Columns.Add("Value", typeof(string));
					BackgroundWorker gettingApiDatas = new BackgroundWorker();
					gettingApiDatas.DoWork += delegate (object s, DoWorkEventArgs ee)
					{
						// The ELD identifiers come from the first driver and the truck. Each
						// location call has its own try, so if one fails its result stays null and
						// the other call still runs.
						KT_ID o = KeepTruckingAPI.getELD_ID(load.LoadDriver1, load.LoadTruck);
						string driver_id = o.driver_id;
						string truck_id = o.truck_id;
						try
						{
							truckLoc = KeepTruckingAPI.getKT_per_vehicle_CurrentLocation(truck_id, frmELNEBEX.API_Key, "");
						}
						catch { }
						try
						{
							driverLoc = KeepTruckingAPI.getKT_per_driver_CurrentLocation(driver_id, frmELNEBEX.API_Key, "");
						}
						catch { }

						// The hours, destination and mileage work below happens only when a driver
						// location is present. A truck location is still shown by the completion
						// handler without it.
						if (driverLoc != null && driverLoc.users != null && driverLoc.users.Any() && driverLoc.users[0].user != null && driverLoc.users[0].user.current_location != null)
						{
							string locatedAt = driverLoc.users[0].user.current_location.description;
							string c_mapQuest = driverLoc.users[0].user.current_location.lon + "," + driverLoc.users[0].user.current_location.lat;
							string dest_mapQuest = "";
							string pdFrom_To = "to";
							// Each section present in the available-times reply adds rows to
							// dtTimess, up to seven in all. The duration rows convert seconds
							// through get_duration_from_seconds. Rows are added here on the worker
							// thread while the table is not yet bound to the grid.
							available_times drvTimes = KeepTruckingAPI.getKT_per_driver_AvailableTimes(driver_id, frmELNEBEX.API_Key, frmELNEBEX._MC);

							if (drvTimes != null && drvTimes.users != null && drvTimes.users[0].user != null)
							{
								if (drvTimes.users[0].user.available_time != null)
								{
									string timetilbreak = KeepTruckingAPI.get_duration_from_seconds(drvTimes.users[0].user.available_time._break);
									string drivingtimeleft = KeepTruckingAPI.get_duration_from_seconds(drvTimes.users[0].user.available_time.drive);
									string shifttimeleft = KeepTruckingAPI.get_duration_from_seconds(drvTimes.users[0].user.available_time.shift);
									string cycletimeleft = KeepTruckingAPI.get_duration_from_seconds(drvTimes.users[0].user.available_time.cycle);
									dtTimess.Rows.Add(new object[] { "Time Till Break", timetilbreak });
									dtTimess.Rows.Add(new object[] { "Driving Time Left", drivingtimeleft });
									dtTimess.Rows.Add(new object[] { "Shift Time Left", shifttimeleft });
									dtTimess.Rows.Add(new object[] { "Cycle Time Left", cycletimeleft });
								}
								if (drvTimes.users[0].user.last_hos_status != null)
								{
									if (drvTimes.users[0].user.last_hos_status.time != null)
									{
										dtTimess.Rows.Add(new object[] { "Last HOS Time", DateTime.Parse(drvTimes.users[0].user.last_hos_status.time).ToString("MM/dd/yyyy hh:mm tt") });
									}
								}
								if (drvTimes.users[0].user.last_cycle_reset != null)
								{
									if (drvTimes.users[0].user.last_cycle_reset.end_time != null)
									{
										dtTimess.Rows.Add(new object[] { "Last Cycle Reset Ended", DateTime.Parse(drvTimes.users[0].user.last_cycle_reset.end_time).ToString("MM/dd/yyyy hh:mm tt") });
									}
								}
								if (drvTimes.users[0].user.duty_status != null)
								{
									dtTimess.Rows.Add(new object[] { "Duty Status", drvTimes.users[0].user.duty_status });
								}
							}

							// The driver's last located time is the reference point used to choose
							// a destination among this driver's loads.
							lastChecktime = DateTime.Parse(driverLoc.users[0].user.current_location.located_at);
							DataTable loads = getData.getTableData("Loads");
							// These are sorted so the first row is the nearest candidate: loads1
							// is the earliest load ending after the reference time, loads2 the
							// earliest load starting after it, and loads3 the latest load ending
							// before it.
							DataRow[] loads1 = loads.Select("LoadDriver1 = '" + filterValue(load.LoadDriver1) + "' AND LoadLastStopDateTime > '" + lastChecktime.ToString("yyyy-MM-dd HH:mm:ss") + "'", "LoadLastStopDateTime ASC");
							DataRow[] loads2 = loads.Select("LoadDriver1 = '" + filterValue(load.LoadDriver1) + "' AND LoadDateTime > '" + lastChecktime.ToString("yyyy-MM-dd HH:mm:ss") + "'", "LoadDateTime ASC");
							DataRow[] loads3 = loads.Select("LoadDriver1 = '" + filterValue(load.LoadDriver1) + "' AND LoadLastStopDateTime < '" + lastChecktime.ToString("yyyy-MM-dd HH:mm:ss") + "'", "LoadLastStopDateTime DESC");


							DateTime chk1, chk2;
							// When both upcoming lists have a parseable first row, the earlier of
							// the two times wins. For example, if the driver was located at 10:00,
							// a load ending at 14:00 beats one starting at 16:00, so its last stop
							// becomes the destination. Only the final fallback uses a past load,
							// and it switches the wording to "from".
							if (loads1.Count() > 0 && DateTime.TryParse(loads1[0]["LoadLastStopDateTime"].ToString(), out chk1) && loads2.Count() > 0 && DateTime.TryParse(loads2[0]["LoadDateTime"].ToString(), out chk2))
							{
								if (chk1 < chk2)
								{
									dest_mapQuest = loads1[0]["LoadLastStopAddress"].ToString();
								}
								else
								{
									dest_mapQuest = loads2[0]["LoadLastStopAddress"].ToString();
								}
							}
							else if (loads1.Count() > 0 && DateTime.TryParse(loads1[0]["LoadLastStopDateTime"].ToString(), out _))
							{
								dest_mapQuest = loads1[0]["LoadLastStopAddress"].ToString();
							}
							else if (loads2.Count() > 0 && DateTime.TryParse(loads2[0]["LoadLastStopDateTime"].ToString(), out _))
							{
								dest_mapQuest = loads2[0]["LoadLastStopAddress"].ToString();
							}
							else if (loads3.Count() > 0 && DateTime.TryParse(loads3[0]["LoadLastStopDateTime"].ToString(), out _))
							{
								dest_mapQuest = loads3[0]["LoadLastStopAddress"].ToString();
								pdFrom_To = "from";
							}
							// The route runs from the driver's lon,lat coordinates to the chosen
							// stop. The last line of the mileage report gives the totals used for
							// miles and hours.
							addressDistanceTime.ALK_Miles alk = addressDistanceTime.ALK_Miler(new List<string>() { c_mapQuest, dest_mapQuest }, "Empty");
							double miles = 0.0;
							string pdHours = "";
							if (alk.MileageReportLines != null)
							{
								double.TryParse(alk.MileageReportLines[alk.MileageReportLines.Length - 1].TMiles, out miles);
							}
							if (alk.MileageReportLines != null)
							{
								pdHours = alk.MileageReportLines[alk.MileageReportLines.Length - 1].THours;
							}
							// The statement is built only when miles is positive. For example,
							// 212.34 miles becomes "212.3 miles (hours driving time) to address",
							// with any "*," removed from the address.
							if (miles > 0)
							{
								statementToDestination = miles.ToString("#0.0") + " miles (" + pdHours + " driving time) " + pdFrom_To + " " + dest_mapQuest.Replace("*,", "").Trim();
							}
						}
					};

					gettingApiDatas.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs ee)
					{
						// This runs on the UI thread, where the filled table is bound to the grid.
						// Driver and truck descriptions are used only when the reply's pagination
						// total is exactly 1.
						dgvHoursOfService.DataSource = dtTimess;
						string driver_locatedAt = "";
						string truck_locatedAt = "";
						string truck_locatedAt_str = "";
						if (driverLoc != null && driverLoc.users != null && driverLoc.users.Any() && driverLoc.users[0].user != null && driverLoc.users[0].user.current_location != null && driverLoc.pagination.total == 1)
						{
							driver_locatedAt = driverLoc.users[0].user.current_location.description == null ? "" : driverLoc.users[0].user.current_location.description;
							string chk = driverLoc.users[0].user.current_location.located_at;
						}
						if (truckLoc != null && truckLoc.vehicles != null && truckLoc.vehicles.Any() && truckLoc.vehicles[0].vehicle != null && truckLoc.vehicles[0].vehicle.current_location != null && truckLoc.pagination.total == 1)
						{
							truck_locatedAt = truckLoc.vehicles[0].vehicle.current_location.description == null ? "" : truckLoc.vehicles[0].vehicle.current_location.description;
							truck_locatedAt_str = truckLoc.vehicles[0].vehicle.current_location.located_at == null ? "" : truckLoc.vehicles[0].vehicle.current_location.located_at;
						}
						// The driver label is updated only when a description was found. Otherwise
						// it keeps its earlier text.
						if (driver_locatedAt != "")
						{
							materialLabel14.Text = "Driver Location: " + driver_locatedAt + " @ " + lastChecktime.ToString("M/d/yyyy hh:mm tt") + "\n" + statementToDestination;
						}
						materialLabel14.BackColor = frmELNEBEX.inputBackColor();
						string controlNotices = "";
						// The truck line needs both a description and a timestamp. Without both,
						// it shows the not-found notice.
						if (truck_locatedAt != "" && truck_locatedAt_str != "")
						{
							controlNotices = "Truck Location: " + truck_locatedAt + " @ " + DateTime.Parse(truck_locatedAt_str).ToString("M/d/yyyy hh:mm tt");
						}
						else
						{
							controlNotices = "Truck not found or not setup correctly";
						}
						materialLabel40.Text = controlNotices;
						materialLabel40.Visible = true;
						materialLabel40.BackColor = panelLoadDetail.BackColor;
						materialLabel40.ForeColor = Color.Black;
						// The truck label is highlighted whenever the two description strings
						// differ, including when only one of them was found. For example, a found
						// driver and a missing truck are highlighted.
						if (truck_locatedAt != driver_locatedAt)
						{
							materialLabel40.BackColor = Color.DarkRed;
							materialLabel40.ForeColor = Color.Yellow;
						}


					};

					// The same blocking pattern as above is used: getLoad does not return until
					// this worker has finished.
					gettingApiDatas.RunWorkerAsync();

					while (gettingApiDatas.IsBusy)
					{
						Application.DoEvents();
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string for null. Otherwise it returns the value's text escaped by
		/// MySqlHelper.EscapeString, for use inside single-quoted SQL literals, so a quote in
		/// "It's" is escaped with a backslash.
		/// </summary>
		private static string sqlValue(object value)
		{
			return value == null ? "" : MySqlHelper.EscapeString(value.ToString());
		}

		/// <summary>
		/// DataTable.Select expressions escape a single quote by doubling it, so "It's" becomes
		/// "It''s". Null becomes an empty string.
		/// </summary>
		private static string filterValue(object value)
		{
			return value == null ? "" : value.ToString().Replace("'", "''");
		}
	}
}

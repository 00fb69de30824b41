/*
 * Builds driver settlement statements and handles the other driver and dispatcher settlement
 * actions on the settlements form. createSettlePdf collects the parts of a statement: header
 * values, the driver's row, notes from the notes grid, the checked loads and expenses from the two
 * list views, and pay-stub lines from the summary grid. It passes them to settleDriver, opens the
 * resulting file in the document viewer and, in "Email" or "Finalized" mode, prepares a message to
 * the driver on a background worker. The button handlers pick the mode, zero out load adjustments,
 * or move expenses to an owner through batched SQL after two confirmations. Both background
 * workers are waited on with a DoEvents loop, so the calling method returns only after the work is
 * done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.settlements;

namespace SyneRex.UI
{

	public partial class frmSettlements : Form
	{
		/// <summary>
		/// The mode string decides what happens after the file is shown: "Preview" only displays
		/// it, while "Email" and "Finalized" also build a message to the driver. When dtLoadInfo is
		/// null, the Loads table is fetched through getData.
		/// </summary>
		private void createSettlePdf(string driver_Number, string previewOrPreviewEmailOrFinalize = "Preview", DataTable dtLoadInfo = null)
		{
			// This bound table supplies the pay-stub lines further down, so it must have
			// Title_Selected and Amount_Selected columns.
			DataTable ds = (DataTable)dgvSettlementSummary.DataSource;
			// The picker text is parsed with the current culture and later reformatted as
			// yyyy-MM-dd.
			DateTime s_date = DateTime.Parse(dtpSettlementStartDate1.Text);
			DateTime e_date = DateTime.Parse(dtpSettlementEndDate1.Text);
			settleDriver.companyAndStatementInfo thisSettle = new settleDriver.companyAndStatementInfo();
			settleDriver.driverInfo thisDriver = new settleDriver.driverInfo();
			List<settleDriver.LoadInfo> thisLoads = new List<settleDriver.LoadInfo>();
			settleDriver.LoadInfo thisLoad = new settleDriver.LoadInfo();
			List<settleDriver.ExpenseInfo> thisExpenses = new List<settleDriver.ExpenseInfo>();
			settleDriver.ExpenseInfo thisExpense = new settleDriver.ExpenseInfo();

			string coLogo = Helper.get_logo();
			string approved_stamp_src = frmELNEBEX.doc_Destination + @"\1029\ApprovedStamp.jpg";
			string review_stamp_src = frmELNEBEX.doc_Destination + @"\1029\ReviewStamp.jpg";
			string s_dex = s_date.ToString("yyyy-MM-dd");
			string e_dex = e_date.ToString("yyyy-MM-dd");
			string statementNumber = txtSettleDriverStatementNumber.Text;
			string prevOrMail = previewOrPreviewEmailOrFinalize;
			string settlementAddress = "";
			// The name carries the driver number and the current time to the second with AM/PM, so
			// two statements for the same driver made within the same second get the same name.
			string settlementTempAddress = frmELNEBEX.doc_Destination + @"\1030\Temp\Invoices\SettlementStatement " + driver_Number + " " + DateTime.Now.ToString("MMddyyyy hhmmsstt") + ".pdf";
			DataTable dtCoInfo = new DataTable();
			// This is a one-row table of string columns. The values added below must follow the
			// same order as these names, and the statement address starts out empty.
			foreach (string columnName in "CoLogo,ApprovedStamp,ReviewStamp,StatementStartDate,StatementEndDate,StatementNumber,PreviewOrEmailOrFinalize,StatementAddress,StatementTempAddress".Split(new char[] { ',' }).ToList())
			{
				dtCoInfo.Columns.Add(columnName, typeof(string));
			}
			dtCoInfo.Rows.Add(coLogo, approved_stamp_src, review_stamp_src, s_dex, e_dex, statementNumber, prevOrMail, settlementAddress, settlementTempAddress);

			#region instantiations
			// Prefers the Drivers table already held in the binding source's DataSet and fetches
			// it only when the DataSet has no such table.
			DataTable dt_with_all_drivers = ((DataSet)driversBindingSource.DataSource).Tables["Drivers"];

			if (dt_with_all_drivers == null)
			{
				dt_with_all_drivers = getData.getTableData("Drivers");
			}

			// The driver number is compared as a quoted string, and only the first matching row is
			// used.
			DataRow[] driverRowCollection = dt_with_all_drivers.Select("DriverNumber = '" + driver_Number + "'");
			DataRow aDriverRow = null;
			if (dtLoadInfo == null)
			{
				dtLoadInfo = getData.getTableData("Loads");
			}

			if (driverRowCollection.Count() > 0)
			{
				aDriverRow = driverRowCollection[0];
			}

			DataTable dtDriverNotes = new DataTable();

			// Each grid column becomes a table column. The dateSubmitted column is typed as
			// DateTime, which makes the sort below chronological rather than alphabetical.
			foreach (DataGridViewColumn col in dgvDriverNotes.Columns)
			{
				if (col.Name != "dateSubmitted")
				{
					dtDriverNotes.Columns.Add(col.Name, typeof(System.String));
				}
				else
				{
					if (col.Name == "NoteID")
					{
						dtDriverNotes.Columns.Add(col.Name, typeof(System.Int64));
					}
					else
					{
						dtDriverNotes.Columns.Add(col.Name, typeof(DateTime));
					}
				}
			}
			// Each real row is copied with every cell as a string. The DateTime column converts
			// its string when the row is added.
			foreach (DataGridViewRow r in dgvDriverNotes.Rows)
			{
				if (!r.IsNewRow)
				{
					List<object> dRow = new List<object>();
					foreach (DataGridViewColumn col in dgvDriverNotes.Columns)
					{
						dRow.Add(r.Cells[col.Name].Value.ToString());
					}
					dtDriverNotes.Rows.Add(dRow.ToArray());
				}
			}

			// Drops notes with no text and puts the newest first. This order becomes the order of
			// thisDriver.notes.
			DataTable dtDriverNotesSelect = new DataView(dtDriverNotes, "NOT NoteText IS NULL", "dateSubmitted DESC", DataViewRowState.CurrentRows).ToTable();

			// From here on aDriverRow is used directly, so driver_Number has to match a row in
			// Drivers.
			string PayPlan = aDriverRow["CurrentPayPlan"].ToString();

			// When a field is empty or not numeric, TryParse leaves 0, so a missing rate or
			// percent counts as zero on every load.
			double.TryParse(aDriverRow["DriverPayPercent"].ToString(), out double driverPayPercent);

			double.TryParse(aDriverRow["HiredMileageRate"].ToString(), out double mileLoadedRate);
			double.TryParse(aDriverRow["DeadHeadMileageRate"].ToString(), out double mileEmptyRate);
			double.TryParse(aDriverRow["FreeDeadHeadMiles"].ToString(), out double mileEmptyFree);
			double.TryParse(aDriverRow["DispatchPercent"].ToString(), out double dispatchPercent);


			thisSettle.companyName = thisCo.compThisName;
			// The address is built as the street, a line break, then "City, ST Zip".
			thisSettle.companyAddress = thisCo.compAddress + "\n" + thisCo.compCity + ", " + thisCo.compState + " " + thisCo.compZip;
			thisSettle.companyEmail = thisCo.compEmail;
			thisSettle.companyPhone = thisCo.compPhone;


			// These values go through dtCoInfo, so every statement field arrives as a string, with
			// the dates in yyyy-MM-dd form.
			thisSettle.companyLogo = dtCoInfo.Rows[0]["CoLogo"].ToString();
			thisSettle.approvedStamp = dtCoInfo.Rows[0]["ApprovedStamp"].ToString();
			thisSettle.reviewStamp = dtCoInfo.Rows[0]["ReviewStamp"].ToString();
			thisSettle.statementStartDate = dtCoInfo.Rows[0]["StatementStartDate"].ToString();
			thisSettle.statementEndDate = dtCoInfo.Rows[0]["StatementEndDate"].ToString();
			thisSettle.statementNumber = dtCoInfo.Rows[0]["StatementNumber"].ToString();
			thisSettle.statePreviewOrEmailOrFinalize = dtCoInfo.Rows[0]["PreviewOrEmailOrFinalize"].ToString();
			thisSettle.statementAddress = dtCoInfo.Rows[0]["StatementAddress"].ToString();
			thisSettle.statementTempAddress = dtCoInfo.Rows[0]["StatementTempAddress"].ToString();

			thisDriver.dName = aDriverRow["FullName"].ToString();
			thisDriver.dNumber = aDriverRow["DriverNumber"].ToString();

			if (dtLoadInfo == null)
			{
				dtLoadInfo = getData.getTableData("Loads");
			}

			// Truck and trailer come from this driver's most recent non-cancelled load as first
			// driver. With no such load they are empty strings.
			DataRow[] thisLoadRowCollection = dtLoadInfo.Select("LoadDriver1 = '" + driver_Number + "' AND Cancelled IS NULL", "LoadDate DESC");
			thisDriver.truckNumber = thisLoadRowCollection.Count() > 0 ? thisLoadRowCollection[0]["LoadTruck"].ToString() : "";
			thisDriver.trailerNumber = thisLoadRowCollection.Count() > 0 ? thisLoadRowCollection[0]["LoadTrailer"].ToString() : "";

			thisDriver.notes = dtDriverNotesSelect.AsEnumerable().Select(drr => drr["NoteText"].ToString()).ToList();
			thisDriver.payPercent = driverPayPercent;
			thisDriver.dEmailAddress = aDriverRow["EmailAddress"].ToString();
			thisDriver.DBA_Name = aDriverRow["DBAName"].ToString();
			thisDriver.driverPayPlan = PayPlan;
			thisDriver.dHomeAddress = aDriverRow["AddressSingleLine"].ToString();
			#endregion

			// get loads

			foreach (ListViewItem lvi in listViewDriverSettleLoads.CheckedItems)
			{
				// List view columns are read by position: 1 is the load number, 3 the delivery
				// address, 4 the description, 5 the amount and 9 the load ID. Reordering the
				// columns changes what gets read.
				string thisLoadNumber = lvi.SubItems[1].Text;
				string thisDeliveryAddress = lvi.SubItems[3].Text;
				// Strips "$", commas and spaces before parsing, so "$1,250.00" becomes 1250. Any
				// other non-numeric text makes Parse throw.
				double thisLoadAmount = double.Parse(lvi.SubItems[5].Text.Replace("$", "").Replace(",", "").Replace(" ", "").Trim());
				string thisLoadDescription = lvi.SubItems[4].Text;
				string thisLoadID = lvi.SubItems[9].Text;

				// Details come from the loads table by LoadNumber. A checked item with no matching
				// row is skipped and does not appear on the statement.
				DataRow[] thisLoadRowCollectionQRY = dtLoadInfo.Select("LoadNumber = '" + thisLoadNumber + "'");

				DataRow thisLoadRow = null;

				if (thisLoadRowCollectionQRY.Count() > 0)
				{
					thisLoadRow = thisLoadRowCollectionQRY[0];
					double.TryParse(thisLoadRow["LoadDetention"].ToString(), out double amountDetention);
					double.TryParse(thisLoadRow["LoadTONU"].ToString(), out double amountTONU);
					double.TryParse(thisLoadRow["LoadOther1"].ToString(), out double amountOther);
					double.TryParse(thisLoadRow["LoadDispatchPercent"].ToString(), out double dispatchPercent_load);
					double.TryParse(thisLoadRow["LoadMappedMileage"].ToString(), out double map_loadedMiles);
					double.TryParse(thisLoadRow["LoadMappedDeadHeadMileage"].ToString(), out double map_emptyMiles);


					// Pick-up comes from Stop1 and delivery from the list text, and both lose "*,"
					// and ", USA": "*, Dallas, TX, USA" becomes "Dallas, TX". The driver-level
					// mileage rates and pay percent are copied onto every load, while the dispatch
					// percent comes from the load itself.
					thisLoad = new settleDriver.LoadInfo()
					{
						Load_ID = thisLoadID,
						LoadNumber = thisLoadRow["LoadNumber"].ToString(),
						datePickUp = thisLoadRow["LoadDate"].ToString(),
						dateDelivery = thisLoadRow["LoadLastStopDate"].ToString(),
						addressPickUp = thisLoadRow["Stop1"].ToString().Replace("*,", "").Replace(", USA", "").Trim(),
						addressDelivery = thisDeliveryAddress.Replace("*,", "").Replace(", USA", "").Trim(),
						driverPayPlan = PayPlan,
						dispatchPercent = dispatchPercent_load,
						amountLoad = thisLoadAmount,
						milesEmptyFree = mileEmptyFree,
						milesEmptyRate = mileEmptyRate,
						milesLoadedRate = mileLoadedRate,
						amountDetention = amountDetention,
						amountTONU = amountTONU,
						amountOther = amountOther,
						milesEmpty = map_emptyMiles,
						milesLoaded = map_loadedMiles,
						amountOtherTitle = thisLoadRow["LoadOtherTitle1"].ToString(),
						brokerName = thisLoadRow["LoadBroker"].ToString(),
						driverPayPercent = driverPayPercent,
						loadDescription = thisLoadDescription

					};
					thisLoads.Add(thisLoad);
				}

			}

			//get expenses
			foreach (ListViewItem lvi in listViewDriverSettleExpenses.CheckedItems)
			{
				// Expense columns are 0 date, 1 fuel card, 2 ledger, 3 vendor, 4 location, 5
				// amount, 6 refundable amount and 7 ID. An amount that cannot be parsed counts as
				// 0.
				double.TryParse(BusinessLogic.formats.format.moneyFormat_to_db(lvi.SubItems[5].Text), out double thisExpenseAmount);
				double.TryParse(BusinessLogic.formats.format.moneyFormat_to_db(lvi.SubItems[6].Text), out double thisExpenseAmountRefundable);

				thisExpense = new settleDriver.ExpenseInfo()
				{
					expense_ID = lvi.SubItems[7].Text,
					dateExpense = lvi.SubItems[0].Text,
					fuelCardNum = string.IsNullOrWhiteSpace(lvi.SubItems[1].Text) ? " " : lvi.SubItems[1].Text,
					ledgerExpense = lvi.SubItems[2].Text,
					locationExpense = lvi.SubItems[4].Text,
					vendorExpense = lvi.SubItems[3].Text,
					amountExpense = thisExpenseAmount,
					amountExpenseRefundable = thisExpenseAmountRefundable,
				};
				thisExpenses.Add(thisExpense);
			}


			//get paystub items
			List<settleDriver.PayStub> thisPayStubs = new List<settleDriver.PayStub>();
			// Each summary row becomes one pay-stub line. An empty or non-numeric Amount_Selected
			// makes double.Parse throw.
			foreach (DataRow driver_settle_preview in ds.AsEnumerable())
			{
				var apayStub = new settleDriver.PayStub();
				apayStub.itemTitle = driver_settle_preview["Title_Selected"].ToString();
				apayStub.itemValue = double.Parse(driver_settle_preview["Amount_Selected"].ToString());
				thisPayStubs.Add(apayStub);
			}

			List<settleDriver.expensesByCategory> thisExpensesByCategory = new List<settleDriver.expensesByCategory>();

			System.String tempPath = "";

			// Loads are ordered by pick-up date, parsed from the LoadDate text.
			var sortedItems = thisLoads.Cast<settleDriver.LoadInfo>().OrderBy(tt => DateTime.Parse(tt.datePickUp)).ToList();
			var totalLoads = thisLoads.Cast<settleDriver.LoadInfo>().Sum(a => a.driverPayableByPercent);
			var totalExpenses = thisExpenses.Cast<settleDriver.ExpenseInfo>().Sum(b => b.amountExpense);


			// Once constructed, the object's StatementAddress is used as the produced file's path,
			// both for the viewer and as the email attachment.
			var thisSettleDriver = new settleDriver(sortedItems, thisExpenses, thisDriver, thisSettle, thisPayStubs, thisExpensesByCategory, true);
			tempPath = thisSettleDriver.StatementAddress;

			// Opens the statement under department "Driver", number 1007, with the delete and
			// document-selection controls hidden.
			BusinessLogic.formats.ManageDocuments.docViewerNewDoc(
				new BusinessLogic.formats.ManageDocuments.documentDisplaySetup()
				{
					file_path = tempPath,
					id_number = thisDriver.dNumber,
					deptName = "Driver",
					docDestination = frmELNEBEX.doc_Destination,
					MC_Number = frmELNEBEX._MC,
					docTitle = "Driver Settlement",
					showDeleteButton = "No",
					showDocSelectionControls = "No",
					deptNumber = "1007"
				});

			displayFileContainerSize();

			BackgroundWorker bwd = new BackgroundWorker();
			// Runs off the UI thread. "Email" asks the driver for feedback within 24 hours, while
			// "Finalized" marks the subject with "Pay:". The email object is only constructed
			// here. The driver's address field is split on commas, so several addresses become
			// several recipients, and the cc and bcc lists each hold one empty string.
			bwd.DoWork += (s_s, ee) =>
			{
				if (previewOrPreviewEmailOrFinalize == "Email" || previewOrPreviewEmailOrFinalize == "Finalized")
				{
					string settleMessage1 = thisDriver.dName + ",\n\n";
					string settleSubject1 = "";
					// Stored dates in yyyy-MM-dd form are shown as MM/dd/yyyy in the subject.
					string startDate = DateTime.Parse(thisSettle.statementStartDate).ToString("MM/dd/yyyy");
					string endDate = DateTime.Parse(thisSettle.statementEndDate).ToString("MM/dd/yyyy");
					if (previewOrPreviewEmailOrFinalize == "Email")
					{
						settleMessage1 += "Please review the attached settlement statement, and give us your feedback within the next 24 hours.\n\nThank you.\n\n";
						settleSubject1 = "Settlement Statement For Review For Period " + startDate + " - " + endDate;
					}
					else
					{
						settleMessage1 += "Attached, is the finalized settlement statement for your records.\n\nThank you.\n\n";
						settleSubject1 = "Pay: Settlement Statement For Period " + startDate + " - " + endDate;
					}
					var thisEmail = new emailDataFunction(
							thisSettle.companyEmail,
							thisDriver.dEmailAddress.Split(new char[] { ',' }).ToList(),
							"".Split(new char[] { ',' }).ToList(),
							"".Split(new char[] { ',' }).ToList(),
							settleSubject1,
							settleMessage1,
							false,
							thisSettleDriver.StatementAddress.Split(new char[] { ',' }).ToList(),
							"Display",
							"Outlook",
							"");
				}
			};
			bwd.RunWorkerCompleted += (s_s, ee) =>
			{
			};
			bwd.RunWorkerAsync();
			// Pumps window messages until the worker ends, so the method returns only after the
			// email step. Other UI events, including button clicks, are handled while it waits.
			while (bwd.IsBusy)
			{
				System.Windows.Forms.Application.DoEvents();
			}

		}

		/// <summary>
		/// Preview only, using the form's dtAllLoads so the Loads table is not fetched again.
		/// </summary>
		private void btnSettlePreviewNoEmail_Click(object sender, EventArgs e)
		{
			var DriverNumber = cmbSettleDriver.SelectedValue.ToString();
			createSettlePdf(DriverNumber, "Preview", dtAllLoads);
		}

		private void btnSettlePreview_Click(object sender, EventArgs e)
		{
			var DriverNumber = cmbSettleDriver.SelectedValue.ToString();
			var E_MAIL_ADDRESS = cmbSettleDriverEmailFrom.Text;
			createSettlePdf(DriverNumber, "Email", dtAllLoads);
		}

		/// <summary>
		/// After finalizing, this runs the same handler as leaving the driver text box.
		/// </summary>
		private void btnSettleFinalize_Click(object sender, EventArgs e)
		{
			var DriverNumber = cmbSettleDriver.SelectedValue.ToString();
			var E_MAIL_ADDRESS = cmbSettleDriverEmailFrom.Text;
			createSettlePdf(DriverNumber, "Finalized", dtAllLoads);
			txtSettleDriver_Leave(txtSettleDriver, null);
		}

		/// <summary>
		/// Sets the amount to zero for the checked load adjustments. Rows whose description column
		/// is not "Delivered" count as adjustments. Column 4 is matched against LedgerAcc and
		/// column 5, stripped of "$", commas and spaces, against Amount. Only unpaid rows
		/// (AmountPaid '0') for this staff ID and MC number are changed.
		/// </summary>
		private void btnSettleRemoveAdjustments_Click(object sender, EventArgs e)
		{
			string settleID = cmbSettleDriver.SelectedValue.ToString();
			// With no driver selected, nothing is done.
			if (settleID != "")
			{
				var listViewDriverSettleLoads_toRemove = listViewDriverSettleLoads.CheckedItems.Cast<System.Windows.Forms.ListViewItem>().Where(t => t.SubItems[4].Text.Trim() != "Delivered").Select(t => new { loadNumber = t.SubItems[1].Text.Trim(), adjustTitle = t.SubItems[4].Text.Trim(), adjustAmount = t.SubItems[5].Text.Trim() }).ToList();
				if (listViewDriverSettleLoads_toRemove.Count > 0)
				{
					if (BusinessLogic.messages.showAlert.msg_Question("Click 'Yes' to confirm that you are removing the selected Load Adjustments", "LOAD ADJUSTMENT REMOVAL") == "Yes")
					{
						// A second confirmation requires typing REMOVE. Only then are the updates
						// built and sent as one statement string joined by semicolons.
						if (BusinessLogic.messages.showAlert.confirmActionWithResponseData("REMOVE", "LOAD ADJUSTMENT REMOVAL", "To remove, please type 'REMOVE' before you proceed", "Please type the word 'REMOVE' to proceed", "", "").answer_ == "Yes")
						{
							List<string> qryColl = new List<string>();
							foreach (var adjustment in listViewDriverSettleLoads_toRemove)
							{
								var qryUpdate = "UPDATE tblIncomeAdjustments SET Amount = '0' WHERE StaffID = '" + escapeSqlValue(settleID) + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND Amount = '" + escapeSqlValue(adjustment.adjustAmount.Replace("$", "").Replace(",", "").Replace(" ", "").Trim()) + "' AND LedgerAcc = '" + escapeSqlValue(adjustment.adjustTitle) + "' AND LoadNumber = '" + escapeSqlValue(adjustment.loadNumber) + "' AND AmountPaid = '0'";
								qryColl.Add(qryUpdate);
							}
							if (qryColl.Count > 0)
							{
								updateData.updateQRY(string.Join(";", qryColl.ToArray()));
							}
						}
					}
				}
			}
		}
		private void btnSettleTransferExpensesToOwner_Click(object sender, EventArgs e)
		{
			// The label is expected to hold "Owner | Truck". Without a pipe, nothing happens.
			string DriverNumber = lblDriverSettleOwnerNumberTruckNumber.Text;
			if (DriverNumber.Split(new char[] { '|' }).Length > 1)
			{
				string OwnerNumber = DriverNumber.Split(new char[] { '|' })[0].Trim();
				string TruckNumber = DriverNumber.Split(new char[] { '|' })[1].Trim();
				List<string> expenseID_list = listViewDriverSettleExpenses.CheckedItems.Cast<System.Windows.Forms.ListViewItem>().Select(lvi => lvi.SubItems[7].Text).ToList();
				if (expenseID_list.Count > 0)
				{
					if (BusinessLogic.messages.showAlert.msg_Question("Click 'Yes' to confirm that you are sending the selected expenses to Owner# " + OwnerNumber, "EXPENSE TRANSFER TO OWNER") == "Yes")
					{
						if (BusinessLogic.messages.showAlert.confirmActionWithResponseData("TRANSFER", "TRANSFER EXPENSE TO OWNER", "To transfer, please type 'TRANSFER' before you proceed", "Please type the word 'TRANSFER' to proceed", "", "").answer_ == "Yes")
						{
							// Reads the checked expenses by EntryID, limited to the current MC
							// number, with every ID escaped.
							DataTable dtExpenses = getData.get_dt("SELECT * FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' AND EntryID IN('" + string.Join("','", expenseID_list.Select(escapeSqlValue).ToArray()) + "')");
							List<string> qrys = new List<string>();
							foreach (DataRow dr in dtExpenses.AsEnumerable())
							{
								var expenseDate = DateTime.Parse(dr["dExpenseDate"].ToString()).ToString("yyyy-MM-dd");
								// Each expense becomes an owner deduction with Payable 0 and
								// department 1009, and its ledger is named from type and truck,
								// for example "Fuel_Truck(42)". A blank chart-of-account number is
								// stored as NULL. INSERT IGNORE skips a row that would collide
								// with an existing key.
								string q = "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,Date,Payable,Deduction,MC_Number,LedgerAcc,IDNumber,Department,_Key,ChartOfAccNumber) VALUES(NULL,'" + expenseDate + "','0','" + escapeSqlValue(dr["dExpenseAmount"].ToString()) + "','" + escapeSqlValue(dr["MC_Number"].ToString()) + "','" + escapeSqlValue(dr["dSelectExpenseType"].ToString()) + "_Truck(" + escapeSqlValue(TruckNumber) + ")','" + escapeSqlValue(OwnerNumber) + "','1009','" + escapeSqlValue(dr["expKey"].ToString()) + "' ," + (string.IsNullOrWhiteSpace(dr["ChartOfAccNumber"].ToString()) ? "NULL" : "'" + escapeSqlValue(dr["ChartOfAccNumber"].ToString()) + "'") + ")";
								qrys.Add(q);
								// Marks the expense as settled to this owner with today's date.
								string q2 = "UPDATE tblExpenseForm SET SettleDocNameString = 'SettledToOwner_" + escapeSqlValue(OwnerNumber) + "',SettleDate = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE EntryID = '" + escapeSqlValue(dr["EntryID"].ToString()) + "'";
								qrys.Add(q2);

							}
							if (qrys.Count > 0)
							{
								updateData.updateQRY(string.Join(";", qrys.ToArray()));
								// Reloads the driver's data so the lists reflect the transfer.
								btnGetDriver_Click(btnGetDriver, null);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string for null, so query building never gets null, and otherwise uses
		/// MySqlHelper.EscapeString.
		/// </summary>
		private static string escapeSqlValue(string value)
		{
			return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
		}

		private void btnSettleDriverDeleteExpensesBulk_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Checks or unchecks every item through the shared helper; the next three handlers do the
		/// same for the other list or the other state.
		/// </summary>
		private void btnDriverSettleLoadsSelectAll_Click(object sender, EventArgs e)
		{
			listViewSelectAllOrClearAll(listViewDriverSettleLoads, true);
		}

		private void btnDriverSettleLoadsClearAll_Click(object sender, EventArgs e)
		{
			listViewSelectAllOrClearAll(listViewDriverSettleLoads, false);
		}

		private void btnDriverSettleExpensesSelectAll_Click(object sender, EventArgs e)
		{
			listViewSelectAllOrClearAll(listViewDriverSettleExpenses, true);
		}

		private void btnDriverSettleExpensesClearAll_Click(object sender, EventArgs e)
		{
			listViewSelectAllOrClearAll(listViewDriverSettleExpenses, false);
		}

		private void btnSettleDriverAddEditDeleteExpenses_Click(object sender, EventArgs e)
		{
			var DriverNumber = cmbSettleDriver.SelectedValue.ToString();
			// The driver goes to the expense form through a static field, so it must be set before
			// the form is created.
			frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver()
			{
				ExpOwnerDepartment = "Driver Expense",
				ExpOwner = DriverNumber
			};
			frmAddExpenseNew addExpenses = new frmAddExpenseNew();
			addExpenses.Show();
		}

		private void btnSettleViewAllLoadsAllExpenses_Click(object sender, EventArgs e)
		{
			if (cmbSettleDriver.SelectedValue != null)
			{
				// The form reads this static driver number. Without a selected driver, nothing
				// opens.
				frmELNEBEX.selectedDriverNumber = cmbSettleDriver.SelectedValue.ToString();
				frmAllLoadsAllExpenses allLoads = new frmAllLoadsAllExpenses();
				allLoads.Show();
			}
		}


		/// <summary>
		/// An empty number, or one containing "system." in any letter case, loads data for all
		/// dispatchers. Otherwise only that dispatcher's data is loaded.
		/// </summary>
		private void getDispatcherSettleData(string dispatcherNumber = "")
		{

			BindingSource dispatcherDocsBindingSource = new BindingSource();
			BindingSource dispatcherExpensesBindingSource = new BindingSource();
			// The child sources use DispatchDocs, DispatchExpenses, DispatchLoads and
			// DispatchNotes as data members of the parent source, so their grids follow the
			// current dispatcher row. The DataSet must contain relations with those names.
			BindingSource dispatcherLoadsBindingSource = new BindingSource();
			BindingSource dispatcherNotesBindingSource = new BindingSource();


			var dispatcherDataRelations = new BindingSource();

			DataSet ds = new DataSet();

			BackgroundWorker bw = new BackgroundWorker();
			bw.DoWork += (s, ee) =>
			{
				if (dispatcherNumber == "" || dispatcherNumber.ToLower().Contains("system."))
				{
					ds = getData.getDispatcherSettlementData();
				}
				else
				{
					ds = getData.getDispatcherSettlementData(dispatcherNumber);
				}
			};
			bw.RunWorkerCompleted += (s, ee) =>
			{
				dispatchersBindingSource.DataSource = ds;
				dispatchersBindingSource.DataMember = "Dispatchers";
				dispatcherDocsBindingSource.DataSource = dispatchersBindingSource;
				dispatcherDocsBindingSource.DataMember = "DispatchDocs";
				dispatcherExpensesBindingSource.DataSource = dispatchersBindingSource;
				dispatcherExpensesBindingSource.DataMember = "DispatchExpenses";
				dispatcherLoadsBindingSource.DataSource = dispatchersBindingSource;
				dispatcherLoadsBindingSource.DataMember = "DispatchLoads";
				dispatcherNotesBindingSource.DataSource = dispatchersBindingSource;
				dispatcherNotesBindingSource.DataMember = "DispatchNotes";
				// The grids are bound once their sources hold the data (Mono's grid does not take
				// up a source that gets its data after binding).
				dgvDispatchers.DataSource = dispatchersBindingSource;
				dgvDispatcherDocs.DataSource = dispatcherDocsBindingSource;
				dgvDispatcherExps.DataSource = dispatcherExpensesBindingSource;
				dgvDispatcherLoads.DataSource = dispatcherLoadsBindingSource;
				dgvDispatcherNotes.DataSource = dispatcherNotesBindingSource;

				// Refills the dispatcher combo when it has no data or no row for the current MC
				// number. DispatcherDisplay is an expression column, "number - first last", added
				// only if the table does not already have it.
				if (cmbSettleDispatcher.DataSource == null || ((DataTable)cmbSettleDispatcher.DataSource).Select("MC_Number = '" + frmELNEBEX._MC + "'").Count() < 1)
				{
					getData.getTablesFromDB("Dispatchers", null, "");
					DataTable dtDispatchers = getData.getTableData("Dispatchers");
					if (!dtDispatchers.Columns.Contains("DispatcherDisplay"))
					{
						dtDispatchers.Columns.Add("DispatcherDisplay", typeof(System.String), "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName");
					}
					cmbSettleDispatcher.DataSource = dtDispatchers;
					cmbSettleDispatcher.DisplayMember = "DispatcherDisplay";
					cmbSettleDispatcher.ValueMember = "sStaffNumber";
				}

			};
			bw.RunWorkerAsync();
			// Waits for the worker in the same way as the statement code, so the grids and the
			// combo are bound before the method returns.
			while (bw.IsBusy)
			{
				System.Windows.Forms.Application.DoEvents();
			}

		}
	}
}

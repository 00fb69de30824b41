/*
 * Builds invoices for loads stored in tblLoads1 and drafts payment follow-up emails for invoices
 * still unpaid. createInvoicesNew chooses one of four queries, based on which list argument is
 * given and whether the static invoiceToReCreate is set. It turns each row into an invoice,
 * numbering new ones from the higher of the stored maximum and the session counter on frmInvoices.
 * It then checks factoring documents, creates a document for each invoice and finally saves the
 * whole list through upLoadInvoices. invoiceToReCreate is shared state that a caller sets before
 * the call; it is cleared in the finally block. sendInvoiceFollowUpEmails builds one message per
 * qualifying load and writes the first into a text file that is opened with the shell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.invoices
{
	internal class createInvoices
	{
		/// <summary>
		/// Describes one existing invoice to rebuild: the load, the number and date to reuse, and
		/// whether to mark it revised. InvoiceNumber must parse as a double, and InvoiceDate must
		/// be in MM/dd/yyyy, because createInvoicesNew parses it with ParseExact in that format.
		/// </summary>
		public class reCreateInvoice
		{
			public string LoadNumber { get; set; }

			public string InvoiceNumber { get; set; }

			public string InvoiceDate { get; set; }

			public bool markAsRevised { get; set; }
		}

		/// <summary>
		/// Takes effect only when createInvoicesNew also receives a non-null list. It then selects
		/// the re-creation query and supplies the number and date. It is reset to null after the
		/// first row and again in finally, so it applies to a single call.
		/// </summary>
		public static reCreateInvoice invoiceToReCreate;

		/// <summary>
		/// Escapes text with MySqlHelper so it can sit inside the single-quoted SQL literals built
		/// below. Null becomes an empty string, so the concatenation never sees null.
		/// </summary>
		private static string sqlSafe(string value)
		{
			return value == null ? "" : MySqlHelper.EscapeString(value);
		}

		/// <summary>
		/// Returns "" on success, otherwise "Not Authorized", "No qualifying invoices were found",
		/// "Missing Documents" or "Invoicing failed: " followed by the exception message. With both
		/// lists null, every load matching readyToInvoiceWhereStr is invoiced. loadNumbers invoices
		/// chosen loads that have no invoice yet. invoiceNumber re-invoices existing invoices,
		/// optionally narrowed to one LoadID.
		/// </summary>
		public static string createInvoicesNew(List<string> loadNumbers = null, List<string> invoiceNumber = null, string loadID_for_reInvoice = "")
		{
			string result = "";
			string mcSql = sqlSafe(frmELNEBEX._MC);
			string reInvoiceRevised = "";
			// The account check runs before the progress counter is shown, so a refused call
			// returns without touching the UI.
			if (!BusinessLogic.companyCarrier.company.isAccountUpToDate(true))
			{
				return "Not Authorized";
			}
			List<invoice> list = new List<invoice>();
			try
			{
				SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("Invoicing", "Currently Invoicing...");
				string sql_Str = "";
				DataTable dataTable = new DataTable();
				DataTable nextNumberTable = new DataTable();
				// Sorting by CONVERT compares the numbers, not the text, so "999" does not outrank
				// "1000". A null or sub-1000 maximum yields 1001; otherwise one is added, e.g.
				// 1057 gives 1058.
				string nextNumberSql = "SELECT IF (IFNULL(LoadInvoiceNumber,0) < 1000, 1001, CONVERT(LoadInvoiceNumber, UNSIGNED) + 1) AS InvNumber FROM tblLoads1 WHERE LoadThisCo = '" + mcSql + "' ORDER BY CONVERT(LoadInvoiceNumber, UNSIGNED) DESC LIMIT 1";
				// Appended to all three list-based queries; it rejects loads whose driver or truck
				// holds the text UNASSIGNED.
				string assignedOnlyFilter = " AND NOT(LoadDriver1) = 'UNASSIGNED' AND NOT(LoadTruck) = 'UNASSIGNED'";
				// Here the WHERE clause comes entirely from
				// DataAccess.Helper.readyToInvoiceWhereStr, and invoiceToReCreate is not
				// consulted.
				if (loadNumbers == null && invoiceNumber == null)
				{
					sql_Str = "SELECT LoadNumber, IFNULL(LoadAmount,0) AS ldAmount, IFNULL(LoadLumper,0) AS ldLumper, IFNULL(LoadDetention,0) AS ldDetention, IFNULL(LoadTONU,0) AS ldTONU, IFNULL(LoadOther1,0) AS ldOther,LoadOtherTitle1 AS ldOtherTitle,(IFNULL(LoadAmount,0) + IFNULL(LoadLumper,0) + IFNULL(LoadDetention,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)) AS ldInvTotal,LoadBroker AS Broker,CASE WHEN LoadBrokerInvoiceAddress IS NULL OR LENGTH(LoadBrokerInvoiceAddress) < 3 THEN (SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) ELSE LoadBrokerInvoiceAddress END AS BrokerAddress,LoadTruck,LoadTrailer,Stop1 AS firstStop, COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2) AS lastStop ,LoadDate,doNotFactor,doNotInvoice FROM tblLoads1 " + DataAccess.Helper.readyToInvoiceWhereStr;
				}
				else if (invoiceToReCreate != null)
				{
					// Any passed loadNumbers are replaced by the single load being re-created.
					// Unlike the next branch, this query does not require LoadInvoiceAmount = 0,
					// because that load already carries an invoice.
					loadNumbers = new List<string> { invoiceToReCreate.LoadNumber };
					sql_Str = "SELECT LoadNumber, IFNULL(LoadAmount,0) AS ldAmount, IFNULL(LoadLumper,0) AS ldLumper, IFNULL(LoadDetention,0) AS ldDetention, IFNULL(LoadTONU,0) AS ldTONU, IFNULL(LoadOther1,0) AS ldOther,LoadOtherTitle1 AS ldOtherTitle,(IFNULL(LoadAmount,0) + IFNULL(LoadLumper,0) + IFNULL(LoadDetention,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)) AS ldInvTotal,LoadBroker AS Broker,CASE WHEN LoadBrokerInvoiceAddress IS NULL OR LENGTH(LoadBrokerInvoiceAddress) < 3 THEN (SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) ELSE LoadBrokerInvoiceAddress END AS BrokerAddress,LoadTruck,LoadTrailer,Stop1 AS firstStop, COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2) AS lastStop ,LoadDate,doNotFactor,doNotInvoice FROM tblLoads1 WHERE LoadThisCo = '" + mcSql + "' AND LoadNumber IN('" + string.Join("','", loadNumbers.Select(sqlSafe).ToArray()) + "') AND (doNotInvoice IS NULL OR LENGTH(doNotInvoice) < 2) AND RateConfirmation = 'Confirmation' AND BOL = 'BOL' AND LoadTruck IS NOT NULL AND LoadTrailer IS NOT NULL AND LoadDriver1 IS NOT NULL AND Cancelled IS NULL" + assignedOnlyFilter;
				}
				else if (loadNumbers != null)
				{
					// LoadInvoiceAmount = 0 limits this to loads not yet invoiced. Every list
					// query also requires a rate confirmation and a BOL, a truck, a trailer and a
					// driver, no cancellation, and a doNotInvoice value that is null or shorter
					// than two characters.
					sql_Str = "SELECT LoadNumber, IFNULL(LoadAmount,0) AS ldAmount, IFNULL(LoadLumper,0) AS ldLumper, IFNULL(LoadDetention,0) AS ldDetention, IFNULL(LoadTONU,0) AS ldTONU, IFNULL(LoadOther1,0) AS ldOther,LoadOtherTitle1 AS ldOtherTitle,(IFNULL(LoadAmount,0) + IFNULL(LoadLumper,0) + IFNULL(LoadDetention,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)) AS ldInvTotal,LoadBroker AS Broker,CASE WHEN LoadBrokerInvoiceAddress IS NULL OR LENGTH(LoadBrokerInvoiceAddress) < 3 THEN (SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) ELSE LoadBrokerInvoiceAddress END AS BrokerAddress,LoadTruck,LoadTrailer,Stop1 AS firstStop, COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2) AS lastStop ,LoadDate,doNotFactor,doNotInvoice FROM tblLoads1 WHERE LoadThisCo = '" + mcSql + "' AND LoadNumber IN('" + string.Join("','", loadNumbers.Select(sqlSafe).ToArray()) + "') AND (doNotInvoice IS NULL OR LENGTH(doNotInvoice) < 2) AND RateConfirmation = 'Confirmation' AND BOL = 'BOL' AND LoadInvoiceAmount = 0 AND LoadTruck IS NOT NULL AND LoadTrailer IS NOT NULL AND LoadDriver1 IS NOT NULL AND Cancelled IS NULL" + assignedOnlyFilter;
				}
				else if (invoiceNumber != null)
				{
					// This query also returns LoadInvoiceNumber, LoadInvoiceAmount and
					// LoadInvoiceDate, so the loop can keep each existing number and date. The
					// LoadID filter is added only for exactly one invoice number with a non-blank
					// LoadID; it narrows the rows when several loads share that number.
					sql_Str = "SELECT LoadNumber, IFNULL(LoadAmount,0) AS ldAmount, IFNULL(LoadLumper,0) AS ldLumper, IFNULL(LoadDetention,0) AS ldDetention, IFNULL(LoadTONU,0) AS ldTONU, IFNULL(LoadOther1,0) AS ldOther,LoadOtherTitle1 AS ldOtherTitle,(IFNULL(LoadAmount,0) + IFNULL(LoadLumper,0) + IFNULL(LoadDetention,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)) AS ldInvTotal,LoadBroker AS Broker,CASE WHEN LoadBrokerInvoiceAddress IS NULL OR LENGTH(LoadBrokerInvoiceAddress) < 3 THEN (SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) ELSE LoadBrokerInvoiceAddress END AS BrokerAddress,LoadTruck,LoadTrailer,Stop1 AS firstStop, COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2) AS lastStop ,LoadDate,doNotFactor,LoadInvoiceNumber,LoadInvoiceAmount,LoadInvoiceDate,doNotInvoice FROM tblLoads1 WHERE LoadThisCo = '" + mcSql + "' AND LoadInvoiceNumber IN('" + string.Join("','", invoiceNumber.Select(sqlSafe).ToArray()) + "') AND (doNotInvoice IS NULL OR LENGTH(doNotInvoice) < 2) AND RateConfirmation = 'Confirmation' AND BOL = 'BOL' AND LoadTruck IS NOT NULL AND LoadTrailer IS NOT NULL AND LoadDriver1 IS NOT NULL AND Cancelled IS NULL" + assignedOnlyFilter + ((invoiceNumber.Count == 1 && !string.IsNullOrWhiteSpace(loadID_for_reInvoice)) ? (" AND LoadID = '" + sqlSafe(loadID_for_reInvoice) + "'") : "");
				}
				dataTable = DataAccess.getData.get_dt(sql_Str);
				if (dataTable.Rows.Count < 1)
				{
					result = "No qualifying invoices were found";
					return result;
				}
				// Only new invoices read the next number from the database. Re-invoicing keeps the
				// stored numbers and asks instead whether to mark them revised, unless
				// invoiceToReCreate already carries that choice.
				if (invoiceNumber == null)
				{
					nextNumberTable = DataAccess.getData.get_dt(nextNumberSql);
				}
				else if (invoiceToReCreate == null && SyneRex.BusinessLogic.messages.showAlert.msg_Question("Do you want to mark the invoice as 'REVISED'?", "MARK AS REVISED?") == "Yes")
				{
					reInvoiceRevised = "Yes";
				}
				BusinessLogic.companyCarrier.company company = new BusinessLogic.companyCarrier.company(null);
				BusinessLogic.companyCarrier.factoringCompany factoringCompany = new BusinessLogic.companyCarrier.factoringCompany();
				// Stays 1001 when no number query ran, as in re-invoicing.
				double nextInvoiceNumber = 1001.0;
				if (nextNumberTable.Rows.Count > 0)
				{
					nextInvoiceNumber = double.Parse(nextNumberTable.Rows[0]["InvNumber"].ToString());
				}
				// The number held on frmInvoices wins when it is higher, so invoices made earlier
				// in this session are not numbered again before the database reflects them. If it
				// cannot be parsed, TryParse sets sessionNumber to 0 and the database value is kept.
				double sessionNumber = 1001.0;
				double.TryParse(SyneRex.UI.frmInvoices.nextInvoiceNumber, out sessionNumber);
				if (sessionNumber > nextInvoiceNumber)
				{
					nextInvoiceNumber = sessionNumber;
				}
				string invoiceDate = DateTime.Now.ToString("MM/dd/yyyy");
				if (invoiceToReCreate != null)
				{
					invoiceDate = invoiceToReCreate.InvoiceDate;
					// A re-created invoice keeps its original number and date. Setting
					// invoiceNumber to null makes the loop below use nextInvoiceNumber instead of a
					// LoadInvoiceNumber column, which this query does not return.
					nextInvoiceNumber = double.Parse(invoiceToReCreate.InvoiceNumber);
					invoiceNumber = null;
					if (invoiceToReCreate.markAsRevised)
					{
						reInvoiceRevised = "Yes";
					}
				}
				foreach (DataRow item in dataTable.AsEnumerable())
				{
					// IFNULL in the query turns missing amounts into 0, so each double.Parse gets
					// a number. The total is kept as text in invAmount and checked further down.
					invoice invoice = new invoice
					{
						loadDate = DateTime.Parse(item["LoadDate"].ToString()),
						lodNumber = item["LoadNumber"].ToString(),
						loadAmount = double.Parse(item["ldAmount"].ToString()),
						invAmount = item["ldInvTotal"].ToString(),
						loadLumper = double.Parse(item["ldLumper"].ToString()),
						loadDetention = double.Parse(item["ldDetention"].ToString()),
						loadTONU = double.Parse(item["ldTONU"].ToString()),
						loadOther = double.Parse(item["ldOther"].ToString()),
						loadOtherTitle = item["ldOtherTitle"].ToString(),
						invBroker = item["Broker"].ToString(),
						invBrokerAddr = item["BrokerAddress"].ToString(),
						invDate = invoiceDate
					};
					// New invoices take the running counter; re-invoices reuse the number stored
					// on the row.
					invoice.invNumber = ((invoiceNumber == null) ? nextInvoiceNumber.ToString() : item["LoadInvoiceNumber"].ToString());
					invoice.loadTruck = item["LoadTruck"].ToString();
					invoice.loadTrailer = item["LoadTrailer"].ToString();
					invoice.firstStop = item["firstStop"].ToString();
					invoice.lastStop = item["lastStop"].ToString();
					invoice.reInvoice = invoiceNumber != null;
					invoice.reInvoiceAsRevised = ((reInvoiceRevised == "Yes") ? "Yes" : null);
					// A revised invoice is dated now. Otherwise the stored LoadInvoiceDate is used
					// when the query returned that column, which only the re-invoice query does,
					// and now in every other case.
					invoice.reInvoiceDate = ((reInvoiceRevised == "Yes") ? DateTime.Now : (dataTable.Columns.Contains("LoadInvoiceDate") ? DateTime.Parse(item["LoadInvoiceDate"].ToString()) : DateTime.Now));
					invoice.loadDoNotFactor = item["doNotFactor"].ToString();
					invoice.loadDoNotInvoice = item["doNotInvoice"].ToString();
					// A re-created invoice always counts as a re-invoice dated with its supplied
					// date. Clearing invoiceToReCreate here means any further rows are handled as
					// ordinary rows.
					if (invoiceToReCreate != null)
					{
						invoice.reInvoice = true;
						invoice.reInvoiceDate = DateTime.ParseExact(invoiceToReCreate.InvoiceDate, "MM/dd/yyyy", null);
						invoiceToReCreate = null;
					}
					double invoiceTotal;
					// Rows with a zero or unparsable total are skipped and use up no number. Each
					// kept invoice advances the counter and copies it to frmInvoices. Starting at
					// 1058 with three nonzero loads, the invoices get 1058, 1059 and 1060, and the
					// session value becomes 1061.
					if (double.TryParse(invoice.invAmount, out invoiceTotal) && invoiceTotal != 0.0)
					{
						list.Add(invoice);
						nextInvoiceNumber += 1.0;
						SyneRex.UI.frmInvoices.nextInvoiceNumber = nextInvoiceNumber.ToString();
					}
				}
				if (list.Count < 1)
				{
					result = "No qualifying invoices were found";
					return result;
				}
				// Documents are checked for all kept loads before any invoice is built; if any are
				// missing, nothing is created or saved.
				BusinessLogic.FactoringCompanies.getFactoringDocuments getFactoringDocuments = new BusinessLogic.FactoringCompanies.getFactoringDocuments((from iv in list
																														   select iv.lodNumber).ToList(), null, true);
				if (getFactoringDocuments.thereAreMissingFiles == "Yes")
				{
					result = "Missing Documents";
					SyneRex.UI.frmProcessCounter.processingStatement = "";
					return result;
				}
				int processed = 0;
				// createInvoiceDocument is constructed for what its constructor does; the object
				// is not kept.
				foreach (invoice inv in list)
				{
					processed++;
					SyneRex.UI.frmProcessCounter.processingStatement = $"Processing {processed} of {list.Count}";
					new createInvoiceDocument(inv, company, factoringCompany);
				}
				// Runs once, for the whole list, after every document has been created. An
				// exception in any document skips this call, and the catch turns it into the
				// returned message.
				DataAccess.updateData.upLoadInvoices(list, factoringCompany);
			}
			catch (Exception ex)
			{
				result = "Invoicing failed: " + ex.Message;
			}
			finally
			{
				// Runs on every path, including the early returns inside try, so neither the
				// progress text nor a pending re-creation carries into the next call.
				SyneRex.UI.frmProcessCounter.processingStatement = "";
				invoiceToReCreate = null;
			}
			SyneRex.UI.frmProcessCounter.processingStatement = "";
			return result;
		}

		public static string createInvoicesReInvoice(List<string> loadNumbers, List<string> invoiceNumber = null)
		{
			string result = "";
			return result;
		}

		public static string createInvoicesDelete(List<string> loadNumbers, List<string> invoiceNumber = null)
		{
			string result = "";
			return result;
		}

		/// <summary>
		/// One drafted follow-up email, as returned by sendInvoiceFollowUpEmails.
		/// </summary>
		public class invoiceFollowUp
		{
			public string emailSender { get; set; }

			public string emailReceiver { get; set; }

			public string emailSubject { get; set; }

			public string emailMessage { get; set; }
		}

		/// <summary>
		/// Selects this company's invoices with a positive amount, no broker receipt, and a
		/// factored date minimumDays to maximumDays days ago, both ends included by BETWEEN.
		/// Nothing is sent here: all drafts are returned, and only the first is written to a file.
		/// </summary>
		public static List<invoiceFollowUp> sendInvoiceFollowUpEmails(double minimumDays = 25.0, double maximumDays = 27.0)
		{
			List<invoiceFollowUp> list = new List<invoiceFollowUp>();
			foreach (DataRow item in DataAccess.getData.get_dt(string.Format("SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadFactoredDate,DATEDIFF(CURDATE(), LoadFactoredDate) AS InvoiceDays,LoadFactoringCompany,LoadBrokerInvoiceEmail,LoadBroker FROM tblLoads1 WHERE LoadThisCo = '{0}' AND LoadBrokerAmountReceipt = 0 AND LoadInvoiceAmount > 0 AND DATEDIFF(CURDATE(), LoadFactoredDate) BETWEEN {1} AND {2}", sqlSafe(frmELNEBEX._MC), minimumDays, maximumDays) ?? "").AsEnumerable())
			{
				invoiceFollowUp invoiceFollowUp = new invoiceFollowUp();
				// Before 12:00 gives morning, 18:00 or later gives evening, and anything between
				// gives afternoon; e.g. 14:30 gives afternoon.
				string dayPart = (DateTime.Now.Hour < 12) ? "morning" : ((DateTime.Now.Hour >= 18) ? "evening" : "afternoon");
				string factoringCompany = item["LoadFactoringCompany"].ToString();
				string invoiceAmount = BusinessLogic.formats.format.moneyFormat_to_display(item["LoadInvoiceAmount"].ToString());
				string loadNumber = item["LoadNumber"].ToString();
				string invoiceNumber = item["LoadInvoiceNumber"].ToString();
				string invoiceDate = BusinessLogic.formats.format.dateFormat_to_display(item["LoadInvoiceDate"].ToString());
				string compMgrName = frmELNEBEX.c.compMgrName;
				string compThisName = frmELNEBEX.c.compThisName;
				string compPhone = frmELNEBEX.c.compPhone;
				string mC = frmELNEBEX._MC;
				// The message names the factoring company as payee and is signed with the company
				// details held in frmELNEBEX.c.
				string emailMessage = "Good " + dayPart + "\n\nAccording to our records, and those of the factoring company (" + factoringCompany + ") your balance of " + invoiceAmount + " is still outstanding. \n\nIn the event you have not received these messages and documents, we have provided a summary of your account below.\n\nLoad Number: " + loadNumber + "\nInvoice Number: " + invoiceNumber + "\nInvoice Date: " + invoiceDate + "\nInvoice Amount: " + invoiceAmount + "\n\nWe would much appreciate if you would let us know the status of this payment.\nPlease Note: The invoice amount is payable to " + factoringCompany + "\n\nThank you for your prompt response to this request and for your continued business.\n\nSincerely\n\n" + compMgrName + "\nAccounts Receivable\n" + compThisName + "\nMC# " + mC + "\n" + compPhone;
				invoiceFollowUp.emailSender = frmELNEBEX.c.compEmail;
				invoiceFollowUp.emailReceiver = item["LoadBrokerInvoiceEmail"].ToString();
				invoiceFollowUp.emailSubject = "Load Number " + loadNumber + " Payment Inquiry";
				invoiceFollowUp.emailMessage = emailMessage;
				list.Add(invoiceFollowUp);
			}
			// Collects loads whose broker email is blank. Removing " Payment Inquiry" from a
			// subject leaves "Load Number X". The first such load also adds the heading; later
			// ones are appended on their own lines.
			string missingEmailLoads = "";
			foreach (invoiceFollowUp draft in list)
			{
				if (string.IsNullOrWhiteSpace(draft.emailReceiver))
				{
					if (missingEmailLoads == "")
					{
						missingEmailLoads = "\n\nMISSING BROKER EMAIL(S)\n " + draft.emailSubject.Replace(" Payment Inquiry", "") + "\n";
						continue;
					}
					missingEmailLoads = missingEmailLoads + " " + draft.emailSubject.Replace(" Payment Inquiry", "") + "\n";
				}
			}
			if (list.Count > 0)
			{
				string invEmailsPath = frmELNEBEX.doc_Destination + "\\invEmails.txt";
				// Only the first draft, followed by the missing-email list, is written, and each
				// call overwrites the file.
				string contents = "FROM: " + list[0].emailSender + "\nTO: " + list[0].emailReceiver + "\nSUBJECT: " + list[0].emailSubject + "\n\nMESSAGE: " + list[0].emailMessage + missingEmailLoads;
				File.WriteAllText(invEmailsPath, contents);
				if (File.Exists(invEmailsPath))
				{
					// A failure to open the file is ignored, so the drafts are still returned.
					try { SyneRex.DataAccess.Helper.openWithShell(invEmailsPath); } catch { }
				}
			}
			return list;
		}
	}
}

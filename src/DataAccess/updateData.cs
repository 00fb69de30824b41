/*
 * Writes loads, drivers, invoices and documents to MySQL. getUpdateInsertSQL builds INSERT IGNORE
 * or UPDATE text from a comma-separated field list and a matching value list, and picks between
 * them by whether the first value is empty. It runs the statement through update_with_Parameters,
 * which binds each @-parameter to the value at the same position, executes, and reports the last
 * insert id and a status string. updateQRY runs raw SQL text and records its insert id in the
 * shared static last_inserted_row, which dealWithDateFields also overwrites. The load, invoice and
 * clean-up methods each build fixed SQL for tblLoads1 and report errors through
 * getData.reportError rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.invoices;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.UI;
using static SyneRex.BusinessLogic.Load_Data;

namespace SyneRex.DataAccess
{
	public class updateData
	{
		/// <summary>
		/// Shared across all callers and overwritten by every updateQRY and dealWithDateFields
		/// call; -10 is the value left when a statement never reached execution.
		/// </summary>
		public static long last_inserted_row = -10;
		/// <summary>
		/// To use it, set the field list, table name, key field name and values, then read
		/// last_id_entered once, or call applyChanges. The key field is expected to come first, so
		/// value_list[0] is the key value.
		/// </summary>
		public class getUpdateInsertSQL
		{
			/// <summary>
			/// Stays -3 when last_id_entered skips execution: the counts differ, the value list is
			/// empty, or the object was already processed.
			/// </summary>
			private long _last_id_entered = -3;
			public string fieldsCommaSeparated { set; get; }
			public string table_name { set; get; }
			public string table_key_id_fieldName { set; get; }
			/// <summary>
			/// Rebuilt on every read by splitting on commas and trimming each part, so "LoadID,
			/// LoadAmount" gives ["LoadID","LoadAmount"]; an empty part such as in "a,,b" is kept
			/// as an empty name.
			/// </summary>
			public List<string> field_list
			{
				get
				{
					List<string> fld_list = new List<string>();
					var lst_flds = fieldsCommaSeparated.Split(',').ToList();
					foreach (var fld in lst_flds)
					{
						fld_list.Add(fld.Trim());
					}
					return fld_list;
				}
			}
			/// <summary>
			/// Same order as field_list with "@" prefixed; position i here is bound to
			/// value_list[i] by update_with_Parameters.
			/// </summary>
			public List<string> param_list
			{
				get
				{
					var lst_params = field_list.Cast<string>().Select(xx => "@" + xx).ToList();
					return lst_params;
				}
			}
			public List<object> value_list { set; get; }
			/// <summary>
			/// Includes the key column, bound to the empty first value that caused an insert to be
			/// chosen. Table and field names are concatenated into the SQL text, so they must be
			/// valid identifiers; only the values travel as parameters.
			/// </summary>
			public string insertSQL
			{
				get
				{
					var fields = String.Join(",", field_list);
					var paramsOnly = String.Join(",", param_list);

					return "INSERT IGNORE INTO " + table_name + " (" + fields + ") VALUES(" + paramsOnly + ")";
				}
			}
			public string updateSQL
			{
				get
				{
					var fld_list_formatted = field_list.Cast<string>().Where(fld => fld != table_key_id_fieldName).Select(fld => fld + " = @" + fld).ToList();

					var fieldsAndParams = String.Join(",", fld_list_formatted);

					return "UPDATE " + table_name + " SET " + fieldsAndParams + " WHERE " + table_key_id_fieldName + " = @" + table_key_id_fieldName;
				}
			}
			/// <summary>
			/// Collects one line per problem, shows them together in a message box, and returns ""
			/// when nothing is missing. A count mismatch is reported only when at least one value
			/// was given.
			/// </summary>
			public string isMissing
			{
				get
				{
					var ss = "";

					if (String.IsNullOrWhiteSpace(fieldsCommaSeparated))
					{
						ss = "Table fields are missing\n";
					}

					if (String.IsNullOrWhiteSpace(table_name))
					{
						ss += "Table name is missing\n";
					}

					if (String.IsNullOrWhiteSpace(table_key_id_fieldName))
					{
						ss += "Table key ID or e.g. LoadID is missing\n";
					}

					if (param_list.Count != value_list.Count)
					{
						if (value_list.Count > 0)
						{
							ss += string.Format("Mismatch in values count ({0}) and params count ({1})\n", value_list.Count, param_list.Count);
						}
					}

					if (ss != "")
					{
						MessageBox.Show(ss, "Missing Info");
					}

					return ss;
				}
			}
			/// <summary>
			/// A getter with a side effect: the first qualifying read executes the SQL and caches
			/// the id; later reads return the cached value without touching the database.
			/// </summary>
			public long last_id_entered
			{
				get
				{
					// Execution needs equal parameter and value counts, at least one value, and no
					// earlier run on this object.
					if (this.param_list.Count == this.value_list.Count && value_list.Count > 0 && sqlProcessed == false)
					{
						var updateInsert_Result_query = "";
						var firstValue = value_list[0];
						// A null or whitespace-only key value means a new record: [null, 250]
						// inserts, while ["17", 250] updates the row whose key is 17.
						var isNullOrEmpty_Value = firstValue == null || String.IsNullOrWhiteSpace(firstValue.ToString());

						if (isNullOrEmpty_Value)
						{
							//firtValue is table ID or for e.g. LoadID is missing = new record
							updateInsert_Result_query = insertSQL;
						}
						else
						{
							updateInsert_Result_query = updateSQL;
						}

						// The result is -10 if execution failed, otherwise the id the server
						// reports; update_with_Parameters treats 0 as updated/ignored and a
						// positive id as inserted.
						var result = update_with_Parameters(updateInsert_Result_query, this.param_list, this.value_list, null, null);
						var lastRowUpdatedInserted = result.lastRow;
						this._last_id_entered = lastRowUpdatedInserted;
						// Set even when the statement failed, so retrying needs a new object or a
						// reset of sqlProcessed.
						sqlProcessed = true; //so this does not execute more than once - it is a class
					}

					var lastRow = this._last_id_entered;
					return lastRow;
				}
			}
			public bool sqlProcessed { get; set; }
			/// <summary>
			/// Writes the listed fields to the row whose key is keyValue. With no table named it
			/// updates a driver (tblDrivers by DriverID). Returns the update's status.
			/// </summary>
			public string applyChanges(string keyValue)
			{
				if (String.IsNullOrWhiteSpace(table_name)) { table_name = "tblDrivers"; }
				if (String.IsNullOrWhiteSpace(table_key_id_fieldName)) { table_key_id_fieldName = "DriverID"; }
				// Prepending the key keeps it at position 0 in both lists, so @key binds to
				// keyValue.
				fieldsCommaSeparated = table_key_id_fieldName + "," + fieldsCommaSeparated;
				// A null value list counts as empty, leaving only the key value.
				value_list = new List<object>() { keyValue }.Concat(value_list ?? new List<object>()).ToList();
				// Marks the object processed so a later read of last_id_entered returns the cached
				// -3 instead of running the statement again.
				sqlProcessed = true;
				// Always runs an UPDATE, even when keyValue is empty.
				return update_with_Parameters(updateSQL, param_list, value_list, null, null).status_;
			}
		}
		/// <summary>
		/// lastRow carries the insert id (-10 when nothing ran); status_ carries "Inserted",
		/// "Updated/Ignored" or "Error: ...".
		/// </summary>
		public class query_Results
		{
			public long lastRow { get; set; }
			public string status_ { get; set; }
		}

		/// <summary>
		/// Single-shot wrapper: returns the new id for an insert, the reported id for an update, or
		/// -3 when the counts do not match or no values were given.
		/// </summary>
		public static long insertUpdateSQL(string fieldsCommaSeparated, string table_name, string tableKeyID_FieldName, List<object> inputValues)
		{
			var insertUpdateObj = new getUpdateInsertSQL()
			{
				fieldsCommaSeparated = fieldsCommaSeparated,
				table_name = table_name,
				table_key_id_fieldName = tableKeyID_FieldName,
				value_list = inputValues
			};

			var last_id_affected = insertUpdateObj.last_id_entered;

			return last_id_affected;
		}

		/// <summary>
		/// Runs query_ once per value list over a single connection. Values come from valueList if
		/// given, else values_obj, else values_str_. Failures are reported and turned into an
		/// "Error:" status instead of being thrown.
		/// </summary>
		public static query_Results update_with_Parameters(string query_, List<string> parameters_, List<object> values_obj, List<string> values_str_ = null, List<List<object>> valueList = null)
		{
			query_Results qr = new query_Results();
			long lastInsertedRow = -10;
			string errMsg = "";
			var listValues = values_obj;
			// Text values are used only when no object values are given; empty strings become null
			// so they reach the database as NULL.
			if (values_obj == null && values_str_ != null)
			{
				listValues = new List<object>();
				foreach (var str in values_str_)
				{
					if (!string.IsNullOrEmpty(str))
					{
						listValues.Add(str);
					}
					else
					{
						listValues.Add(null);
					}
				}
			}
			// A non-null valueList wins over values_obj, letting one call run the same statement
			// for many rows.
			List<List<object>> valueLists = valueList ?? new List<List<object>>() { listValues };

			try
			{
				using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
				{
					conn.Open();
					foreach (var _listValues in valueLists)
					{
						using (MySqlCommand cmd = new MySqlCommand(query_, conn))
						{
							var paramList = parameters_;
							var valueList_ = _listValues;
							// Binds by position: extra values are ignored, and a shorter value
							// list throws an index exception that the catch below reports.
							for (var i = 0; i < paramList.Count; i++)
							{
								cmd.Parameters.AddWithValue(paramList[i], valueList_[i]);
							}
							cmd.ExecuteNonQuery();
							// Overwritten on each pass, so only the last executed row's id is
							// returned.
							lastInsertedRow = cmd.LastInsertedId;
						}
					}
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				// Reported and swallowed; execution of later value lists stops at the failing one.
				getData.reportError(query_, ex.Message);
			}

			var statusMesg = "";
			// An error wins even when an earlier value list set a valid id, so lastRow can hold
			// that id while the status reads "Error: ...". An empty valueList leaves -10 and
			// yields "Error: " with no message.
			if (lastInsertedRow < 0 || errMsg != "")
			{
				statusMesg = "Error: " + errMsg;
			}
			else if (lastInsertedRow == 0)
			{
				statusMesg = "Updated/Ignored";
			}
			else
			{
				statusMesg = "Inserted";
			}

			qr.lastRow = lastInsertedRow;
			qr.status_ = statusMesg;

			return qr;
		}

		/// <summary>
		/// Runs SQL text with no parameters and maps the insert id to a status. An error while
		/// executing is kept in errMsg without being reported; only connection failures reach
		/// reportError.
		/// </summary>
		public static string updateQRY(string QRY_to_Update)
		{
			long lastInsertedRow = -10;
			string errMsg = "";
			try
			{
				using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
				{
					conn.Open();
					using (MySqlCommand cmd = new MySqlCommand(QRY_to_Update, conn))
					{
						try
						{
							cmd.ExecuteNonQuery();
							lastInsertedRow = cmd.LastInsertedId;
						}
						catch (Exception ex)
						{
							errMsg = ex.Message;
						}
					}
					conn.Close();
				}

			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				getData.reportError(QRY_to_Update, ex.Message);
			}

			// Recorded for callers that read the static field; -10 means the statement did not
			// run.
			last_inserted_row = lastInsertedRow;
			if (lastInsertedRow >= 0)
			{
				return lastInsertedRow == 0 ? "Updated/Ignored" : "Inserted";
			}
			else
			{
				return "Error: " + errMsg;
			}
		}

		// As updateQRY, but a failed query throws its "Error: ..." text instead of returning it.
		public static string updateQRY_orThrow(string QRY_to_Update)
		{
			string result = updateQRY(QRY_to_Update);
			// Success strings are "Updated/Ignored" or "Inserted", so only the failure branch
			// begins with "Error".
			if (result.StartsWith("Error")) { throw new Exception(result); }
			return result;
		}

		/// <summary>
		/// Updates one tblLoads1 row matched by LoadNumber and LoadThisCo from the Load's
		/// properties, and clears is_new. The tracker column gets
		/// Helper.LoadAmountAndDataSaveRecorder appended with '|', inserted as SQL text; CONCAT_WS
		/// skips a NULL tracker, so the first save stores the new entry alone.
		/// </summary>
		public static string update_Load_Data(Load ld)
		{
			long lastInsertedRow = -10;
			var l = ld;

			var sql = @"UPDATE tblLoads1 SET LoadBrokerInvoiceAddress = @LoadBrokerInvoiceAddress,LoadDispatcher = @LoadDispatcher,LoadDispatchFee = @LoadDispatchFee,"
				+ "LoadBroker = @LoadBroker,LoadDriver1 = @LoadDriver1,LoadDriver2 = @LoadDriver2,"
				+ "LoadTruck = @LoadTruck,LoadTrailer = @LoadTrailer,LoadAmount = @LoadAmount,LoadLumper = @LoadLumper,"
				+ "LoadDetention = @LoadDetention,LoadTONU = @LoadTONU,LoadOther1 = @LoadOther1,LoadOtherTitle1 = @LoadOtherTitle1,LoadDispatchPercent = @LoadDispatchPercent,"
				+ "Stop1 = @Stop1,Stop1_Date = @Stop1_Date,Stop1_Time = @Stop1_Time,Stop2 = @Stop2,Stop2_Date = @Stop2_Date,"
				+ "Stop2_Time = @Stop2_Time,Stop3 = @Stop3,Stop3_Date = @Stop3_Date,Stop3_Time = @Stop3_Time,Stop4 = @Stop4,"
				+ "Stop4_Date = @Stop4_Date,Stop4_Time = @Stop4_Time,Stop5 = @Stop5,Stop5_Date = @Stop5_Date,Stop5_Time = @Stop5_Time,"
				+ "Stop6 = @Stop6,Stop6_Date = @Stop6_Date,Stop6_Time = @Stop6_Time,Stop7 = @Stop7,Stop7_Date = @Stop7_Date,"
				+ "Stop7_Time = @Stop7_Time,Stop8 = @Stop8,Stop8_Date = @Stop8_Date,Stop8_Time = @Stop8_Time,Stop9 = @Stop9,"
				+ "Stop9_Date = @Stop9_Date,Stop9_Time = @Stop9_Time,Stop10 = @Stop10,Stop10_Date = @Stop10_Date,Stop10_Time = @Stop10_Time,"
				+ "Stop11 = @Stop11,Stop11_Date = @Stop11_Date,Stop11_Time = @Stop11_Time,Stop12 = @Stop12,Stop12_Date = @Stop12_Date,"
				+ "Stop12_Time = @Stop12_Time,LoadDate = @LoadDate,LoadTime = @LoadTime,LoadLastStopDate = @LoadLastStopDate,LoadLastStopTime = @LoadLastStopTime,"
				+ "RateConfirmation = @RateConfirmation,BOL = @BOL,LumperDoc = @LumperDoc,ReadyToInvoice = @ReadyToInvoice,"
				+ "LoadSaveAmountTracker = CONCAT_WS('|',LoadSaveAmountTracker," + Helper.LoadAmountAndDataSaveRecorder + "),is_new = NULL "
				+ "WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo";
			// Parameters bind by name, so this order need not follow the SQL text, but
			// param_list[i] must pair with values_obj[i]; adding a column means adding to the SQL,
			// this list and the value list at the same position.
			var param_list = (@"@LoadBrokerInvoiceAddress,@LoadNumber,@LoadThisCo,@LoadDispatcher,@LoadDispatchFee,@LoadBroker,@LoadDriver1,"
				+ "@LoadDriver2,@LoadTruck,@LoadTrailer,@LoadAmount,@LoadLumper,@LoadDetention,@LoadTONU,@LoadOther1,@LoadOtherTitle1,@LoadDispatchPercent,@Stop1,@Stop1_Date,"
				+ "@Stop1_Time,@Stop2,@Stop2_Date,@Stop2_Time,@Stop3,@Stop3_Date,@Stop3_Time,@Stop4,@Stop4_Date,@Stop4_Time,@Stop5,@Stop5_Date,@Stop5_Time,@Stop6,@Stop6_Date,"
				+ "@Stop6_Time,@Stop7,@Stop7_Date,@Stop7_Time,@Stop8,@Stop8_Date,@Stop8_Time,@Stop9,@Stop9_Date,@Stop9_Time,@Stop10,@Stop10_Date,@Stop10_Time,"
				+ "@Stop11,@Stop11_Date,@Stop11_Time,@Stop12,@Stop12_Date,@Stop12_Time,@LoadDate,@LoadTime,@LoadLastStopDate,@LoadLastStopTime,@RateConfirmation,@BOL,"
				+ "@LumperDoc,@ReadyToInvoice")
				.Split(',').ToList();
			var values_obj = new List<Object>()
			{
				l.LoadBrokerInvoiceAddress,
				l.LoadNumber,
				l.LoadThisCo,
				l.LoadDispatcher,
				l.LoadDispatchFee,
				l.LoadBroker,
				l.LoadDriver1,
				l.LoadDriver2,
				l.LoadTruck,
				l.LoadTrailer,
				l.LoadAmount,
				l.LoadLumper,
				l.LoadDetention,
				l.LoadTONU,
				l.LoadOther1,
				l.LoadOtherTitle1,
				l.LoadDispatchPercent,
				l.Stop1,
				l.Stop1_Date,
				l.Stop1_Time,
				l.Stop2,
				l.Stop2_Date,
				l.Stop2_Time,
				l.Stop3,
				l.Stop3_Date,
				l.Stop3_Time,
				l.Stop4,
				l.Stop4_Date,
				l.Stop4_Time,
				l.Stop5,
				l.Stop5_Date,
				l.Stop5_Time,
				l.Stop6,
				l.Stop6_Date,
				l.Stop6_Time,
				l.Stop7,
				l.Stop7_Date,
				l.Stop7_Time,
				l.Stop8,
				l.Stop8_Date,
				l.Stop8_Time,
				l.Stop9,
				l.Stop9_Date,
				l.Stop9_Time,
				l.Stop10,
				l.Stop10_Date,
				l.Stop10_Time,
				l.Stop11,
				l.Stop11_Date,
				l.Stop11_Time,
				l.Stop12,
				l.Stop12_Date,
				l.Stop12_Time,
				l.LoadDate,
				l.LoadTime,
				l.LoadLastStopDate,
				l.LoadLastStopTime,
				l.RateConfirmation,
				l.BOL,
				l.LumperDoc,
				l.ReadyToInvoice
			};
			// A blank broker invoice address selects a variant that leaves that column out, so the
			// stored address is not overwritten with a blank.
			if (string.IsNullOrWhiteSpace(l.LoadBrokerInvoiceAddress))
			{
				sql = @"UPDATE tblLoads1 SET LoadDispatcher = @LoadDispatcher,LoadDispatchFee = @LoadDispatchFee,"
					+ "LoadBroker = @LoadBroker,LoadDriver1 = @LoadDriver1,LoadDriver2 = @LoadDriver2,"
					+ "LoadTruck = @LoadTruck,LoadTrailer = @LoadTrailer,LoadAmount = @LoadAmount,LoadLumper = @LoadLumper,"
					+ "LoadDetention = @LoadDetention,LoadTONU = @LoadTONU,LoadOther1 = @LoadOther1,LoadOtherTitle1 = @LoadOtherTitle1,LoadDispatchPercent = @LoadDispatchPercent,"
					+ "Stop1 = @Stop1,Stop1_Date = @Stop1_Date,Stop1_Time = @Stop1_Time,Stop2 = @Stop2,Stop2_Date = @Stop2_Date,"
					+ "Stop2_Time = @Stop2_Time,Stop3 = @Stop3,Stop3_Date = @Stop3_Date,Stop3_Time = @Stop3_Time,Stop4 = @Stop4,"
					+ "Stop4_Date = @Stop4_Date,Stop4_Time = @Stop4_Time,Stop5 = @Stop5,Stop5_Date = @Stop5_Date,Stop5_Time = @Stop5_Time,"
					+ "Stop6 = @Stop6,Stop6_Date = @Stop6_Date,Stop6_Time = @Stop6_Time,Stop7 = @Stop7,Stop7_Date = @Stop7_Date,"
					+ "Stop7_Time = @Stop7_Time,Stop8 = @Stop8,Stop8_Date = @Stop8_Date,Stop8_Time = @Stop8_Time,Stop9 = @Stop9,"
					+ "Stop9_Date = @Stop9_Date,Stop9_Time = @Stop9_Time,Stop10 = @Stop10,Stop10_Date = @Stop10_Date,Stop10_Time = @Stop10_Time,"
					+ "Stop11 = @Stop11,Stop11_Date = @Stop11_Date,Stop11_Time = @Stop11_Time,Stop12 = @Stop12,Stop12_Date = @Stop12_Date,"
					+ "Stop12_Time = @Stop12_Time,LoadDate = @LoadDate,LoadTime = @LoadTime,LoadLastStopDate = @LoadLastStopDate,LoadLastStopTime = @LoadLastStopTime,"
					+ "RateConfirmation = @RateConfirmation,BOL = @BOL,LumperDoc = @LumperDoc,ReadyToInvoice = @ReadyToInvoice,"
					+ "LoadSaveAmountTracker = CONCAT_WS('|',LoadSaveAmountTracker," + Helper.LoadAmountAndDataSaveRecorder + "),is_new = NULL "
					+ "WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo";
				param_list = (@"@LoadNumber,@LoadThisCo,@LoadDispatcher,@LoadDispatchFee,@LoadBroker,@LoadDriver1,"
					+ "@LoadDriver2,@LoadTruck,@LoadTrailer,@LoadAmount,@LoadLumper,@LoadDetention,@LoadTONU,@LoadOther1,@LoadOtherTitle1,@LoadDispatchPercent,@Stop1,@Stop1_Date,"
					+ "@Stop1_Time,@Stop2,@Stop2_Date,@Stop2_Time,@Stop3,@Stop3_Date,@Stop3_Time,@Stop4,@Stop4_Date,@Stop4_Time,@Stop5,@Stop5_Date,@Stop5_Time,@Stop6,@Stop6_Date,"
					+ "@Stop6_Time,@Stop7,@Stop7_Date,@Stop7_Time,@Stop8,@Stop8_Date,@Stop8_Time,@Stop9,@Stop9_Date,@Stop9_Time,@Stop10,@Stop10_Date,@Stop10_Time,"
					+ "@Stop11,@Stop11_Date,@Stop11_Time,@Stop12,@Stop12_Date,@Stop12_Time,@LoadDate,@LoadTime,@LoadLastStopDate,@LoadLastStopTime,@RateConfirmation,@BOL,"
					+ "@LumperDoc,@ReadyToInvoice")
					.Split(',').ToList();
				values_obj = new List<Object>()
				{
					l.LoadNumber,
					l.LoadThisCo,
					l.LoadDispatcher,
					l.LoadDispatchFee,
					l.LoadBroker,
					l.LoadDriver1,
					l.LoadDriver2,
					l.LoadTruck,
					l.LoadTrailer,
					l.LoadAmount,
					l.LoadLumper,
					l.LoadDetention,
					l.LoadTONU,
					l.LoadOther1,
					l.LoadOtherTitle1,
					l.LoadDispatchPercent,
					l.Stop1,
					l.Stop1_Date,
					l.Stop1_Time,
					l.Stop2,
					l.Stop2_Date,
					l.Stop2_Time,
					l.Stop3,
					l.Stop3_Date,
					l.Stop3_Time,
					l.Stop4,
					l.Stop4_Date,
					l.Stop4_Time,
					l.Stop5,
					l.Stop5_Date,
					l.Stop5_Time,
					l.Stop6,
					l.Stop6_Date,
					l.Stop6_Time,
					l.Stop7,
					l.Stop7_Date,
					l.Stop7_Time,
					l.Stop8,
					l.Stop8_Date,
					l.Stop8_Time,
					l.Stop9,
					l.Stop9_Date,
					l.Stop9_Time,
					l.Stop10,
					l.Stop10_Date,
					l.Stop10_Time,
					l.Stop11,
					l.Stop11_Date,
					l.Stop11_Time,
					l.Stop12,
					l.Stop12_Date,
					l.Stop12_Time,
					l.LoadDate,
					l.LoadTime,
					l.LoadLastStopDate,
					l.LoadLastStopTime,
					l.RateConfirmation,
					l.BOL,
					l.LumperDoc,
					l.ReadyToInvoice
				};
			}
			using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
			{
				try
				{
					conn.Open();
					using (MySqlCommand cmd = new MySqlCommand(sql, conn))
					{
						for (var i = 0; i < param_list.Count; i++)
						{
							cmd.Parameters.AddWithValue(param_list[i], values_obj[i]);
						}
						cmd.ExecuteNonQuery();
						lastInsertedRow = cmd.LastInsertedId;
					}
				}
				catch (Exception ex)
				{
					// Reported and swallowed; lastInsertedRow stays -10, so the method returns
					// "not updated".
					getData.reportError(sql, ex.Message);
				}
			}
			// "updated" only means the statement ran without an exception; an UPDATE that matched
			// no row still returns it.
			return (lastInsertedRow > -1) ? "updated" : "not updated";
		}

		/// <summary>
		/// Binds the two grids to the loads and documents lists held by frmLogin; always returns
		/// "Done".
		/// </summary>
		public static string enterFirstData(DataGridView dgLoads, DataGridView dgDocs)
		{
			dgLoads.DataSource = frmLogin.mLoads;

			dgDocs.DataSource = frmLogin.mDocs;

			return "Done";
		}

		/// <summary>
		/// For each invoice, this inserts a tblTestDocs row for the signed file and writes the
		/// invoice number, file name, date and amount to the load. It then passes the file to
		/// ftp_Save_Doc. The result is the last document insert id as text, or "-2" for an empty
		/// list.
		/// </summary>
		public static string upLoadInvoices(List<invoice> t_invoices, factoringCompany f)
		{
			long lastInsertedRow = -2;
			string signedInvoice_Full = "";
			string signedInvoice_File = "";
			string formName = "";
			string loadNumber = "";
			string invNumber = "";
			string invDate = "";
			string doc_Title = "";
			string uploadedBy = SyneRex.BusinessLogic.time_settings.time.getUserName();
			string uploadedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			string other1 = "";
			string other2 = "";
			string other3 = "";

			try
			{
				foreach (var inv in t_invoices)
				{
					loadNumber = inv.lodNumber;
					invNumber = inv.invNumber;
					// DateTime.Parse follows the current culture and throws on unparseable text,
					// which ends the whole loop with an error result.
					invDate = DateTime.Parse(inv.invDate).ToString("yyyy-MM-dd");
					signedInvoice_File = new FileInfo(inv.invoiceFullPath_Final).Name;
					signedInvoice_Full = inv.invoiceFullPath_Final;
					formName = "1001";
					doc_Title = "Invoice";
					var invoice_settle_amounts = Helper.LoadAmountAndDataRecorder;
					// When the factoring company's FNumberID is "0001", the update also clears
					// MarkedForFactoring and sets doNotFactor to 'Yes'.
					// Helper.LoadAmountAndDataRecorder is inserted as SQL text and appended to the
					// settle-amounts column with '|'.
					var updateQRY = "UPDATE tblLoads1 SET LoadInvoiceNumber = @LoadInvoiceNumber,LoadInvoiceAddress = @LoadInvoiceAddress,"
					    +" LoadInvoiceSettleAmounts = CONCAT_WS('|',LoadInvoiceSettleAmounts," + invoice_settle_amounts + "),"
					    + "LoadInvoiceDate = @LoadInvoiceDate,"
						+ "LoadInvoiceAmount = @LoadInvoiceAmount" + (((f.FNumberID == "0001") 
						? ",MarkedForFactoring = NULL" + ",doNotFactor = 'Yes'" : "")) +
						", is_new = NULL WHERE LoadNumber = @LoadNumber" +
						" AND LoadThisCo = @LoadThisCo";

					using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
					{
						conn.Open();
						//- 1st insert current LOAD INVOICE
						//- So that when LOAD INVOICE is update lateras per request - the INVOICE will appear on DOCS Department
						using (MySqlCommand cmd = new MySqlCommand("INSERT IGNORE INTO tblTestDocs ("
							+ "Doc_ID, Doc_Name, Doc_Size,"
							+ "Doc_Date,LoadNumber,OtherIDNumber,Doc_Dept,Doc_MC,"
							+ "Doc_Title,Other1,Other2,Other3,submittedBy,dateSubmitted,DocKey)"
							+ " VALUES(NULL, @Doc_Name, @Doc_Size,"
							+ "@Doc_Date,@LoadNumber,@OtherIDNumber,@Doc_Dept,@Doc_MC,"
							+ "@Doc_Title,@Other1,@Other2,@Other3,@submittedBy,@dateSubmitted,"
							+ "CONCAT_WS('_',@Doc_Name,@Doc_Size,@Doc_Date,@LoadNumber,"
							+ "@OtherIDNumber,@Doc_Dept,@Doc_MC,@Doc_Title))", conn))
						{
							string Filename = Path.GetExtension(signedInvoice_Full);
							// The file is opened only to get its length for Doc_Size; a missing
							// file throws, and a length above uint range overflows in the
							// conversion.
							FileStream fs = new FileStream(signedInvoice_Full, FileMode.Open, FileAccess.Read);
							uint FileLength = Convert.ToUInt32(fs.Length);
							Byte[] data = new Byte[Convert.ToInt32(FileLength)];
							fs.Read(data, 0, Convert.ToInt32(FileLength));
							fs.Close();

							cmd.Parameters.AddWithValue("@Doc_Name", signedInvoice_File);
							cmd.Parameters.AddWithValue("@Doc_Size", FileLength);
							cmd.Parameters.AddWithValue("@Doc_Date", invDate);
							cmd.Parameters.AddWithValue("@LoadNumber", loadNumber);
							cmd.Parameters.AddWithValue("@OtherIDNumber", invNumber);
							cmd.Parameters.AddWithValue("@Doc_Dept", formName);
							cmd.Parameters.AddWithValue("@Doc_MC", frmELNEBEX._MC);
							cmd.Parameters.AddWithValue("@Doc_Title", doc_Title);
							cmd.Parameters.AddWithValue("@Other1", other1);
							cmd.Parameters.AddWithValue("@Other2", other2);
							cmd.Parameters.AddWithValue("@Other3", other3);
							cmd.Parameters.AddWithValue("@submittedBy", uploadedBy);
							cmd.Parameters.AddWithValue("@dateSubmitted", uploadedDate);
							cmd.ExecuteNonQuery();
							lastInsertedRow = cmd.LastInsertedId;
						}

						using (MySqlCommand cmd = new MySqlCommand(updateQRY, conn))
						{
							cmd.Parameters.AddWithValue("@LoadInvoiceNumber", inv.invNumber ?? "");
							cmd.Parameters.AddWithValue("@LoadInvoiceAddress", signedInvoice_File);
							// A re-invoice records its own reInvoiceDate, while the document row
							// keeps the parsed invDate.
							cmd.Parameters.AddWithValue("@LoadInvoiceDate", inv.reInvoice ? inv.reInvoiceDate.ToString("yyyy-MM-dd") : invDate);
							cmd.Parameters.AddWithValue("@LoadInvoiceAmount", format.moneyFormat_to_db(inv.invAmount));
							cmd.Parameters.AddWithValue("@LoadNumber", loadNumber ?? "");
							cmd.Parameters.AddWithValue("@LoadThisCo", frmELNEBEX._MC ?? "");
							cmd.ExecuteNonQuery();
						}
					}
					
					//Upload File to Secure FTP Server	
					new SyneRex.BusinessLogic.files_ftp.ftp_Save_Doc(signedInvoice_Full, signedInvoice_File,
					loadNumber, invNumber,
					doc_Title, formName, frmELNEBEX._MC, frmELNEBEX.doc_Destination);
				}
			}
			catch (Exception ex)
            {
				// Any failure stops the loop; invoices handled before it keep their database rows
				// and uploads.
				return "Error saving document - " + ex.Message;

			}
			return lastInsertedRow.ToString();
		}

		public static string dealWithDateFields()
		{
			List<string> SQL = new List<string>();
			SQL.Add("UPDATE tblLoads1 SET LoadDriver1SettleDate = NULL WHERE LoadDriver1SettleDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadDriver2SettleDate = NULL WHERE LoadDriver2SettleDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadDispatcherSettleDate = NULL WHERE LoadDispatcherSettleDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadFactoredDate = NULL WHERE LoadFactoredDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadOwnerSettleDate = NULL WHERE LoadOwnerSettleDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadFactoredAmountReceiptDate = NULL WHERE LoadFactoredAmountReceiptDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadBrokerAmountReceiptDate = NULL WHERE LoadBrokerAmountReceiptDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadReserveAmountReceiptDate = NULL WHERE LoadReserveAmountReceiptDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadInvoiceDate = NULL WHERE LoadInvoiceDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");

			SQL.Add("UPDATE tblLoads1 SET Stop1_Date = NULL WHERE Stop1_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop2_Date = NULL WHERE Stop2_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop3_Date = NULL WHERE Stop3_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop4_Date = NULL WHERE Stop4_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop5_Date = NULL WHERE Stop5_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop6_Date = NULL WHERE Stop6_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop7_Date = NULL WHERE Stop7_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop8_Date = NULL WHERE Stop8_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop9_Date = NULL WHERE Stop9_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop10_Date = NULL WHERE Stop10_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop11_Date = NULL WHERE Stop11_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop12_Date = NULL WHERE Stop12_Date IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadDate = NULL WHERE LoadDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET DirectBillingDate = NULL WHERE DirectBillingDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET LoadLastStopDate = NULL WHERE LoadLastStopDate IN('0000-00-00','0001-01-01') AND LoadThisCo = @LoadThisCo");
			// COALESCE takes the highest-numbered stop with a date, so a load whose Stop3_Date was
			// just nulled and whose Stop2_Date is set gets Stop2_Date. It runs only where the
			// current value is NULL or shorter than 6 characters.
			SQL.Add("UPDATE tblLoads1 SET LoadLastStopDate = COALESCE(Stop12_Date,Stop11_Date,Stop10_Date,Stop9_Date,Stop8_Date,Stop7_Date" +
				",Stop6_Date,Stop5_Date,Stop4_Date,Stop3_Date,Stop2_Date,Stop1_Date) WHERE (LoadLastStopDate IS NULL OR LENGTH(LoadLastStopDate) < 6) AND LoadThisCo = @LoadThisCo");
			// Same rule for times, applied where the current time is NULL or shorter than 4
			// characters.
			SQL.Add("UPDATE tblLoads1 SET LoadLastStopTime = COALESCE(Stop12_Time,Stop11_Time,Stop10_Time,Stop9_Time,Stop8_Time,Stop7_Time" +
				",Stop6_Time,Stop5_Time,Stop4_Time,Stop3_Time,Stop2_Time,Stop1_Time) WHERE (LoadLastStopTime IS NULL OR LENGTH(LoadLastStopTime) < 4)" +
				" AND LoadThisCo = @LoadThisCo");
			// A submission time that is NULL or begins with a zero date is replaced by the row's
			// System_Time.
			SQL.Add("UPDATE tblLoads1 SET loadSubmissionTimes = System_Time WHERE (loadSubmissionTimes LIKE '0000-00-00%'" +
				" OR loadSubmissionTimes IS NULL OR loadSubmissionTimes LIKE '0001-01-01%') AND LoadThisCo = @LoadThisCo");

			// Values shorter than 3 characters become NULL; for the flag columns below this turns
			// "No" into NULL while "Yes" stays.
			SQL.Add("UPDATE tblLoads1 SET Stop1 = NULL WHERE LENGTH(Stop1) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop2 = NULL WHERE LENGTH(Stop2) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop3 = NULL WHERE LENGTH(Stop3) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop4 = NULL WHERE LENGTH(Stop4) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop5 = NULL WHERE LENGTH(Stop5) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop6 = NULL WHERE LENGTH(Stop6) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop7 = NULL WHERE LENGTH(Stop7) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop8 = NULL WHERE LENGTH(Stop8) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop9 = NULL WHERE LENGTH(Stop9) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop10 = NULL WHERE LENGTH(Stop10) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop11 = NULL WHERE LENGTH(Stop11) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET Stop12 = NULL WHERE LENGTH(Stop12) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET doNotFactor = NULL WHERE LENGTH(doNotFactor) < 3 AND LoadThisCo = @LoadThisCo");
			SQL.Add("UPDATE tblLoads1 SET doNotInvoice = NULL WHERE LENGTH(doNotInvoice) < 3 AND LoadThisCo = @LoadThisCo");

			// Joined with ';' and sent as one command, so @LoadThisCo is bound once and used by
			// every statement; a null company code is sent as "".
			var dateFieldsResult = update_with_Parameters(string.Join(";", SQL.ToArray()),
				new List<string>() { "@LoadThisCo" }, new List<object>() { frmELNEBEX._MC ?? "" }, null);
			last_inserted_row = dateFieldsResult.lastRow;

			// Returns "Done" whether or not the batch succeeded; failures appear only through
			// reportError and the -10 in last_inserted_row.
			return "Done";
		}
	}
}

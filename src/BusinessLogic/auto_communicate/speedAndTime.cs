/*
 * Scans electronic logbook data fetched through KeepTruckingAPI for safety events and turns each
 * event found into a text message request for a driver or a dispatcher.
 * check_on_speeding_and_available_times is the entry point. It flags speeding vehicles and low
 * remaining hours itself, then appends the results of check_on_pc_status, check_on_load_or_unload
 * and check_whether_driver_enters_log_notes, each wrapped so that a failure in one does not stop
 * the others. Each check first gathers toSendEmails records and then converts them into
 * sendTextMessageParameters, taking the recipient from toSendEmails.driver_to_use. The combined
 * list is stored in newEmailsTextsToSend and is then either left on frmELNEBEX for preview or
 * passed to sendMultipleNotices, while the log-notes check also rebuilds
 * frmELNEBEX.previewTextEmails as it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SyneRex.BusinessLogic.emails;
using System.ComponentModel;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using static SyneRex.BusinessLogic.emails.sendTextMessage;
using SyneRex.BusinessLogic.time_settings;
using static SyneRex.BusinessLogic.time_settings.time;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using System.Data.SqlClient;
using RestSharp;
using static SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.auto_communicate
{
	/// <summary>
	/// Every method is static. The checks share no state except newEmailsTextsToSend and the
	/// frmELNEBEX fields they read and write.
	/// </summary>
	public class speedAndTime
	{
		/// <summary>
		/// Each run of check_on_speeding_and_available_times replaces this list rather than adding
		/// to it, so it holds the requests from the latest run, including runs made in preview
		/// mode.
		/// </summary>
		public static List<sendTextMessageParameters> newEmailsTextsToSend = new List<sendTextMessageParameters>();

		/// <summary>
		/// Fetches the first page of vehicle locations and of available times, pages through the
		/// rest, and flags speeding and low hours. It then adds the other checks' results and
		/// either previews or sends. The return value is the number of requests built, whether or
		/// not they were sent.
		/// </summary>
		public static int check_on_speeding_and_available_times()
		{
			// Holds only this method's own flags. The other checks keep their own lists and return
			// finished requests.
			List<toSendEmails> account_to_send = new List<toSendEmails>();

			// Both first pages are requested before either result is checked. A null result or a
			// null list skips that whole section without error.
			KeepTruckingAPI.VehicleLocation_Get currentLocations =
				KeepTruckingAPI.getKT_CurrentLocation("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");

			KeepTruckingAPI.available_times driverAvailableTimes_returned =
                KeepTruckingAPI.getKT_AvailableTimes("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");

            // Holds the final requests, filled first from account_to_send below and then from the
            // three sub-checks, in that order.
            List<sendTextMessageParameters> receivedEmailsRows = new List<sendTextMessageParameters>();

			//present current locations
			if (currentLocations != null
				&& currentLocations.vehicles != null)
			{
				// The paging below relies on the total that this first page reports.
				int total_locations =
					currentLocations.pagination.total;

				List<KeepTruckingAPI.Vehicle_Vehicle> big_currentLocations =
					currentLocations.vehicles.ToList();
				//Record Returned
				//Record Count = Total/100 and add one if there is "left over"
				int recordCount = total_locations / 100;
				if ((total_locations % 100) != 0)
				{
					recordCount++;
				}
				// Page 1 is already in big_currentLocations, so the loop starts at 2. For a total
				// of 250: 250/100 = 2, the remainder of 50 raises that to 3, and pages 2 and 3 are
				// fetched. Totals of 0 or 100 fetch nothing more. A page that comes back null is
				// skipped without notice.
				for (int i = 2; i <= recordCount; i++)
				{
					currentLocations =
						KeepTruckingAPI.getKT_CurrentLocation("", frmELNEBEX.API_Key, frmELNEBEX._MC, $"{i}");
					if (currentLocations != null
						&& currentLocations.vehicles != null)
					{
						big_currentLocations.AddRange(currentLocations.vehicles);
					}
				}

				// Entries with no vehicle or no current location are passed over.
				foreach (KeepTruckingAPI.Vehicle_Vehicle v in big_currentLocations)
				{
					if(v != null
						&& v.vehicle != null
						&& v.vehicle.current_location != null)
					{
						// A blank speed counts as 0 and is never flagged. A value that
						// double.Parse rejects throws out of this method.
						double ActualSpeed =
							double.Parse(string.IsNullOrWhiteSpace(v.vehicle.current_location.speed) ? "0" : v.vehicle.current_location.speed);
						int truckNum =
							v.vehicle.id;
						string truckVIN =
							v.vehicle.vin;
						// These stay empty when the vehicle has no current driver. driver_to_use
						// then returns an empty string, because it needs a non-blank driver before
						// it looks anything up.
						string driverID = "";
						string driver_Frst_Name = "";
						string driver_Last_Name = "";
						if(v.vehicle.current_driver != null)
						{
							driverID = string.IsNullOrWhiteSpace(v.vehicle.current_driver.id.ToString()) 
                                       ? null
                                       : v.vehicle.current_driver.id.ToString();

                            driver_Frst_Name = string.IsNullOrWhiteSpace(v.vehicle.current_driver.first_name.ToString()) 
								               ? null
								               : v.vehicle.current_driver.first_name.ToString();

                            driver_Last_Name =  string.IsNullOrWhiteSpace(v.vehicle.current_driver.last_name.ToString()) 
								                ? null
								                : v.vehicle.current_driver.last_name.ToString();
									
						}
                        // The test is strictly above 69, so a reading of 69.0 is not flagged but
                        // 69.1 is. Each vehicle yields at most one record per run, with the raw
                        // speed kept in amountValue.
                        if (ActualSpeed > 69)
                        {
                            account_to_send.Add(new toSendEmails 
                                          { amountValue = ActualSpeed, 
							                truck = truckNum.ToString(),
							                driver = driverID,
							                titleDept = "speed",
							                truckVIN = truckVIN,
                                            driverFirstName = driver_Frst_Name,
                                            driverLastName = driver_Last_Name
                                          });
                        }
					}					
				}
			}

			// Handled the same way as locations: with no result or no users list, no time records
			// are made.
			if(driverAvailableTimes_returned != null
				&& driverAvailableTimes_returned.users != null)
			{
				int total_users =
					driverAvailableTimes_returned.pagination.total;

				List<KeepTruckingAPI.User_available_times> big_AvailableTimes =
					driverAvailableTimes_returned.users.ToList();
				int recordCount = total_users / 100;

				if ((total_users % 100) != 0)
				{
					recordCount++;
				}

				// Uses the same page arithmetic as for locations, appending pages 2 through
				// recordCount to the first page.
				for (int i = 2; i <= recordCount; i++)
				{
					driverAvailableTimes_returned =
                        KeepTruckingAPI.getKT_AvailableTimes("", frmELNEBEX.API_Key, frmELNEBEX._MC, $"{i}");

					if(driverAvailableTimes_returned != null
						&& driverAvailableTimes_returned.users != null)
					{
						big_AvailableTimes.AddRange(driverAvailableTimes_returned.users);
					}
				}

				foreach (KeepTruckingAPI.User_available_times availableTime in big_AvailableTimes)
				{
					// Users with no available_time data are skipped.
					if(availableTime != null
						&& availableTime.user != null
						&& availableTime.user.available_time != null)
					{
						// All four values are tested against the same window below. Later they
						// reach get_duration_from_seconds_2 as a whole number of seconds.
						int time_break   = availableTime.user.available_time._break;
						int time_drive   = availableTime.user.available_time.drive;
						int time_shift   = availableTime.user.available_time.shift;
						int time_cycle   = availableTime.user.available_time.cycle;
						string status    = availableTime.user.duty_status;

                        // This id is compared with the driver field that the speed pass set from
                        // current_driver.id.
                        string _driver = availableTime.user.id.ToString();
                        string driverFirstName = availableTime.user.first_name;
                        string driverLastName  = availableTime.user.last_name;

                        // Stays empty, so the time records carry no truck VIN.
                        string truckID = "";
						// Only the first record already listed for this driver gets the duty
						// status. At this point that is normally the speed record, because this
						// user's time records are added only after this lookup.
						List<toSendEmails> to_use =
							account_to_send.Where(a => a.driver == _driver).Select(a => a).ToList();
						if (to_use.Count > 0)
						{
							to_use[0].status = status;
						}
						// The window is strictly between 0 and 1800: 1799 qualifies, while 1800
						// and 0 do not. Only users whose duty status is driving, in any letter
						// case, qualify. The same test is repeated for drive, shift and cycle, so
						// one user can give up to four records.
						if (time_break < 1800
							&& time_break > 0
							&& status.ToLower() == "driving")
						{
							account_to_send.Add(new toSendEmails
							{
								amountValue = time_break,
								driver = _driver,
								titleDept = "break",
								status = status,
								truckVIN = truckID,
                                driverFirstName = driverFirstName,
                                driverLastName = driverLastName
							});
						}
						// The drive test uses the same 0 to 1800 window and driving-status rule.
						// It records titleDept "driving", which later selects the end-of-driving
						// wording.
						if (time_drive < 1800
							&& time_drive > 0
							&& status.ToLower() == "driving")
						{
							account_to_send.Add(new toSendEmails
							{
								amountValue = time_drive,
								driver = _driver,
								titleDept = "driving",
								status = status,
								truckVIN = truckID,
								driverFirstName = driverFirstName,
								driverLastName = driverLastName
							});
						}
						// The shift test is the same, with titleDept "shift".
						if (time_shift < 1800
							&& time_shift > 0
							&& status.ToLower() == "driving")
						{
							account_to_send.Add(new toSendEmails
							{
								amountValue = time_shift,
								driver = _driver,
								titleDept = "shift",
								status = status,
								truckVIN = truckID,
								driverFirstName = driverFirstName,
								driverLastName = driverLastName
							});
						}
						// The cycle test is the same, with titleDept "cycle".
						if (time_cycle < 1800
							&& time_cycle > 0
							&& status.ToLower() == "driving")
						{
							account_to_send.Add(new toSendEmails
							{
								amountValue = time_cycle,
								driver = _driver,
								titleDept = "cycle",
								status = status,
								truckVIN = truckID,
								driverFirstName = driverFirstName,
								driverLastName = driverLastName
							});
						}
					}
				}
			}

			// When no vehicle or user was flagged, nothing is built here, but the sub-checks below
			// still run.
			if (account_to_send.Count > 0)
			{
				int totalComplaints = getData.CreateDataTable(account_to_send).Rows.Count;

				// Read once and stamped as sentBy on every request made in this pass.
				string sentBy = time.getUserName();

				foreach (toSendEmails row in account_to_send)
				{
					// driver_to_use runs its table lookups on every read, so the value is kept
					// here and both uses below share one lookup.
					string id_number =
						row.driver_to_use;
					string textSubject = "";
					string textMessage = "";

					// titleDept picks the wording. Any other value leaves both texts empty, and
					// the request is still added. For example, a break record of 900 gives the
					// subject BREAK Watch followed by whatever get_duration_from_seconds_2 renders
					// for 900 seconds, in brackets.
					switch ((row.titleDept))
					{
						// Here amountValue is a speed in mi/hour, printed with one decimal, so
						// 72.36 becomes 72.4.
						case "speed":
							textSubject =
								$"Speed Watch ({row.amountValue.ToString("#0.0")} mi/hour)";
							textMessage =
								$"Please make sure you are driving within local speed limits";
							break;
						// In the time cases, amountValue is truncated to an int before it is
						// formatted.
						case "driving":
							textSubject =
								$"{row.titleDept.ToUpper()} Watch ({time.get_duration_from_seconds_2((int)row.amountValue, false)} left)";
							textMessage =
								$"You are about {time.get_duration_from_seconds_2((int)row.amountValue, false)} minutes from the end of your {row.titleDept}. " +
								$"Make sure to be parked at a safe location within this time frame."; ;
							break;
						// Only the break wording mentions the 30 minute break.
						case "break":
							textSubject =
								$"{row.titleDept.ToUpper()} Watch ({time.get_duration_from_seconds_2((int)row.amountValue, false)} left)";
							textMessage =
								$"You are about {time.get_duration_from_seconds_2((int)row.amountValue, false)} minutes from the required 30 minute {row.titleDept}. " +
								$"Make sure to be parked at a safe location within this time frame and take at least a 30 minute break.";
							break;
						case "shift":
						// Shift and cycle share one text; only the title word inserted differs.
						case "cycle":
							textSubject =
								$"{row.titleDept.ToUpper()} Watch ({time.get_duration_from_seconds_2((int)row.amountValue, false)} left)";
							textMessage =
								$"You are about {time.get_duration_from_seconds_2((int)row.amountValue, false)} minutes from the end of your {row.titleDept}. " +
								$"Make sure to be parked at a safe location within this time frame."; ;
							break;
					}
					// Each request is marked as approved and as part of bulk sending. It also
					// carries an emailsSent record that repeats the subject and body, addressed to
					// the same id under the Driver department.
					receivedEmailsRows.Add(new sendTextMessageParameters
					{
						textFrom =
							frmELNEBEX.c.compSafetyEmail,
						id_number =
							id_number,
						dept =
							"Driver",
						textSubject =
							textSubject,
						textMessage =
							textMessage,
						bulkSendingInProgress = true,
						sendingIsApproved = true,
						thisEmailText = new emailsSent
						{
							staffID =
								id_number,
							LoadNumber =
								null,
							sentFrom =
								frmELNEBEX.c.compSafetyEmail,
							deptNumber =
								"1002",
							deptName =
								"Driver",
							emailOrText =
								"text",
							subject =
								textSubject,
							bodyMessage =
								textMessage,
							attachments =
								null,
							MC_Number =
								frmELNEBEX._MC,
							sentBy =
								sentBy
						}
					});
				}
			}

            // Each sub-check is isolated. An exception in one discards only that check's results
            // and the next still runs, so a partial list can still go out.
            try
            {
                receivedEmailsRows.AddRange(check_on_pc_status());
            }
            catch { }
            
            try
            {
                receivedEmailsRows.AddRange(check_on_load_or_unload());
            }
            catch { } 

            try
            {
				// Runs last. Besides returning driver and dispatcher requests, it replaces
				// frmELNEBEX.previewTextEmails.
				receivedEmailsRows.AddRange(check_whether_driver_enters_log_notes());                
            }
            catch { }            
			
			newEmailsTextsToSend =
				receivedEmailsRows;

			// The table is built in both modes but used only for preview.
			DataTable returned =
				getData.CreateDataTable(receivedEmailsRows);

			// In preview mode nothing is sent; the table is only left on frmELNEBEX so the user can
			// review it.
			if (frmELNEBEX.previewTexts)
			{
				// The table is only stored here; nothing is passed to sendMultipleNotices in this
				// branch.
				frmELNEBEX.previewTextEmail = returned;
			}
			else
			{
				// Only a non-empty list is passed to sendMultipleNotices, and the created object
				// is not stored.
				if (receivedEmailsRows.Count > 0)
				{
					new sendMultipleNotices(receivedEmailsRows);
				}
			}

			// The count includes requests that were only previewed.
			return receivedEmailsRows.Count;
		}

        /// <summary>
        /// Finds personal conveyance periods in a window from yesterday through tomorrow and texts
        /// each driver about that driver's latest one, asking the driver to call the office.
        /// </summary>
        public static List<sendTextMessageParameters> check_on_pc_status()
        {
            DateTime now =
				DateTime.Now;

			List<toSendEmails> account_to_send = 
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows = 
                new List<sendTextMessageParameters>();

			// The driver and truck ids are left blank, so no single driver or truck is named, and
			// the status type limits the request to driving periods.
			get_driving_period_inputs inputs180 =
				new get_driving_period_inputs();       

			inputs180._api = 
                KeepTruckingAPI.getAPI_KT();

			inputs180._eld_driver_id = "";           
			inputs180._eld_truck_id = "";
			// The dates are whole days, so whatever the hour of the run, the window runs from
			// yesterday's date to tomorrow's.
			inputs180._start_date = 
                now.AddDays(-1).ToString("yyyy-MM-dd");
			inputs180._end_date = 
                now.AddDays(+1).ToString("yyyy-MM-dd");
			inputs180._status_type = 
                "driving";

			DateTime startDateForQuery =
				DateTime.Parse(inputs180._start_date);

			DateTime endDateForQuery =
				DateTime.Parse(inputs180._end_date);

			DataTable dt180dayDrivingPeriods = 
                new DataTable();

			// The fetch runs on a worker thread while this thread pumps Windows messages with
			// Application.DoEvents, which keeps the form responsive. The method still does not go
			// on until the worker has finished.
			BackgroundWorker goGetBackgroundInformation =
				new BackgroundWorker();
			goGetBackgroundInformation.DoWork += (ss, ee) => 
            {
				// Assigns the captured local, so the table is visible after the busy loop ends. If
				// the fetch throws, the BackgroundWorker keeps the exception and the empty table
				// created above stays in place.
				dt180dayDrivingPeriods = KeepTruckingAPI.get_Driving_Period(inputs180);
			};
			goGetBackgroundInformation.RunWorkerCompleted += (ss, ee) => 
            {

			};
            try
            {
				goGetBackgroundInformation.RunWorkerAsync();			
				while (goGetBackgroundInformation.IsBusy)
				{
					Application.DoEvents();
				}
			}
			catch
			{
			}

			// Sorted newest first, so the first row met for each driver below is that driver's
			// most recent personal conveyance period.
			DataRow[] scannedPCs =                  
                dt180dayDrivingPeriods.Select("type = 'pc'", "start_time DESC");
				
			if (scannedPCs.Count() > 0)
			{
                string sentBy =
                    time.getUserName();

				foreach (DataRow row in scannedPCs)
				{
					// Only the first run of digits in the duration text is kept: 5400 gives 5400,
					// and text with no digits gives an empty string, which becomes 0 seconds.
					string s =
						Regex.Match(row["duration"].ToString(), @"[0-9]+").Value.ToString();

					// This id is the key for the one-per-driver check and for driver_to_use.
					string driverELD_ID =
						row["driverELD_IDNum"].ToString();

					string notes =
						row["notes"].ToString();

					string distance =
						row["distance"].ToString();

					int secs =
						int.Parse(string.IsNullOrWhiteSpace(s) ? "0" : s);

					string durationPrinted =
						time.get_duration_from_seconds_2(secs, true);

					string originAddress =
						row["origin"].ToString();

					string truckVIN =
						row["vehicleVINNum"].ToString();

					string truckID =
						row["vehicleELD_IDNum"].ToString();

					string driverFirstName =
						row["driver_First_Name"].ToString();

					string driverLastName =
						row["driver_Last_Name"].ToString();

					// Each driver gets at most one record, and that driver's later, older rows are
					// dropped.
					if (account_to_send.Where(a => a.driver == driverELD_ID).Select(a => a).ToList().Count < 1)
					{
						// messagePart reads as Personal Conveyance from the origin, then the
						// distance followed by " and " only when a distance is present, then the
						// printed duration.
						account_to_send.Add(new toSendEmails
						{
							amountValue =
								0,
							truck =
								truckID,
							driver =
								driverELD_ID,
							titleDept =
								"pc status",
							truckVIN =
								truckVIN,
							driverFirstName =
								driverFirstName,
							driverLastName =
								driverLastName,
							driverNotes =
								notes,
							messagePart =
								$"Personal Conveyance from {originAddress} for {(string.IsNullOrWhiteSpace(distance) 
								                                                  ? "" 
								                                                  : $"{distance} and ")}{durationPrinted}"
						});
					}

				}

				if(account_to_send.Count > 0)
				{
					foreach(toSendEmails row in account_to_send)
					{
						// The subject is fixed. The body quotes the driver's own log note, so an
						// empty note shows as two quotes.
						string textSubject = 
							$"Personal Conveyance";

						string textMessage =
							$"{row.messagePart} for '{row.driverNotes}'. Please call the office to make sure that this is not a violation.";
						// The recipient and the staffID of the log record each read driver_to_use,
						// so each of them runs the lookup separately.
						receivedEmailsRows.Add(new sendTextMessageParameters
						{
							textFrom =
								frmELNEBEX.c.compSafetyEmail,
							id_number =
								row.driver_to_use,
							dept =
								"Driver",
							textSubject =
								textSubject,
							textMessage =
								textMessage,
							bulkSendingInProgress = true,
							sendingIsApproved = true,
                            thisEmailText = new emailsSent
                            {
							staffID =
								row.driver_to_use,
							LoadNumber =
								null,
							sentFrom =
								frmELNEBEX.c.compSafetyEmail,
							deptNumber =
								"1002",
							deptName =
								"Driver",
							emailOrText =
								"text",
							subject =
								textSubject,
							bodyMessage =
								textMessage,
							attachments =
								null,
							MC_Number =
								frmELNEBEX._MC,
							sentBy =
								sentBy}
						});
					}
				}
			}

			return receivedEmailsRows;
			
        }

        /// <summary>
        /// Reads logs from today through tomorrow and sends each driver at most one Unload, one
        /// Load and one Break reminder, chosen from words in the event notes.
        /// </summary>
        public static List<sendTextMessageParameters> check_on_load_or_unload()
        {
            List<toSendEmails> account_to_send =
                    new List<toSendEmails>();

            List<sendTextMessageParameters> receivedEmailsRows = 
                new List<sendTextMessageParameters>();

			// The dates go to the API in yyyyMMdd form as start_date and end_date, the same on
			// every page request.
			string startDateParam =
				DateTime.Today.ToString("yyyyMMdd");

			string endDateParam =
				DateTime.Today.AddDays(+1).ToString("yyyyMMdd");

            KeepTruckingAPI.LogBooks_Get driverLogs =
                KeepTruckingAPI.getKT_Log("", "",frmELNEBEX.API_Key, frmELNEBEX._MC, "1", $"start_date={startDateParam}&end_date={endDateParam}");			
			
            if(driverLogs != null
                && driverLogs.logs != null)
            {
				int total_logs =
					driverLogs.pagination.total;

				List<KeepTruckingAPI.Log> big_driverLogs =
					driverLogs.logs.ToList();

				//Record Returned
				//Record Count = Total/100 and add one if there is "left over"
				int recordCount = total_logs / 100;

				if ((total_logs % 100) != 0)
				{
					recordCount++;
				}

				// Uses the same paging as the other checks: pages 2 up to the rounded-up total/100
				// are appended to the first page.
				for (int i = 2; i <= recordCount; i++)
				{
					driverLogs =
						KeepTruckingAPI.getKT_Log("", "", frmELNEBEX.API_Key, frmELNEBEX._MC, $"{i}", $"start_date={startDateParam}&end_date={endDateParam}");

					if (driverLogs != null
						&& driverLogs.logs != null)
					{
						big_driverLogs.AddRange(driverLogs.logs);
					}
				}

                string sentBy =
                    time.getUserName();

                // Logs from all pages are walked in the order returned, and that order decides
                // which event wins each one-per-driver reminder.
                foreach (KeepTruckingAPI.Log driverLog in big_driverLogs)
                {
					// The driver's ELD id is the key for the one-per-kind checks below.
					string driverELD_ID =
						driverLog.log.driver.id.ToString();
					string driverFirstName =
						driverLog.log.driver_first_name;
					string driverLastName =
						driverLog.log.driver_last_name;

					//text message to driver about BOL after unloading
					foreach (KeepTruckingAPI.Events evt in driverLog.log.events)
                    {
						// Events whose notes are blank are skipped; detection below relies only on
						// the note text.
						if (!string.IsNullOrWhiteSpace(evt.eventt.notes))
						{                            
							// The order of the tests matters because "unload" contains "load": a
							// note containing unload becomes an Unload, and any other note
							// containing load becomes a Load.
							if (evt.eventt.notes.ToLower().Contains("load"))
							{
								if (evt.eventt.notes.ToLower().Contains("unload"))
								{
									// Only the first qualifying event for each driver becomes an
									// Unload reminder.
									if (account_to_send
                                        .Where(a =>
                                               a.driver == driverELD_ID
                                               && a.titleDept == "Unload")
                                        .ToList().Count < 1)
                                    {
										// If DateTime.Parse rejects the start or end time, this
										// event is skipped. The outer check then still finds no
										// record, so a later event of the same driver can take its
										// place.
										try
										{
											// Reads as "Location", the place, "from" and the
											// start, plus " to" and the end only when an end time
											// exists. Times print as MM/dd/yyyy hh:mm tt.
											string messagePart = $"Location {evt.eventt.location} from " +
												                 $"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
												                 $"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                 ? "" 
                                                                 : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}";

											// Trim drops the trailing space left when there is no
											// end time, before the reminder line is added.
											messagePart =
												$"{messagePart.Trim()}\n Remember to send the signed BOL right away.";

											if (account_to_send
                                                .Where(a =>
                                                       a.driver == driverELD_ID
                                                       && a.titleDept == "Unload"
                                                       && a.messagePart == messagePart)
                                                .ToList().Count < 1)
                                            {
												account_to_send.Add(new toSendEmails
												{
													amountValue =
														0,
													driver =
														driverELD_ID,
													titleDept =
														"Unload",
													driverFirstName =
														driverFirstName,
													driverLastName =
														driverLastName,
													driverNotes =
														evt.eventt.notes,
													status =
														evt.eventt.type,
													messagePart =
														messagePart
												});
											}
										}                                           
										catch
										{
										}
									}                                           											
								}
								else
								{
									//text message to driver about BOL after loading
									if (account_to_send
                                        .Where(a =>
                                               a.driver == driverELD_ID
                                               && a.titleDept == "Load")
                                        .ToList().Count < 1)
                                    {
										// Works the same way as the unload case, but the reminder
										// asks for the correct BOL number on the LogBook instead
										// of the signed BOL.
										try
										{
											string messagePart = $"Location {evt.eventt.location} from " +
							                                     $"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
							                                     $"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                 ? "" 
                                                                 : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}";

											messagePart =
												$"{messagePart.Trim()}\n Remember to enter the correct BOL number on the LogBook.";

											if (account_to_send
                                                .Where(a =>
                                                       a.driver == driverELD_ID
                                                       && a.titleDept == "Load"
                                                       && a.messagePart == messagePart)
                                                .ToList().Count < 1)
                                            {
												account_to_send.Add(new toSendEmails
												{
													amountValue =
														0,
													driver =
														driverELD_ID,
													titleDept =
														"Load",
													driverFirstName =
														driverFirstName,
													driverLastName =
														driverLastName,
													driverNotes =
														evt.eventt.notes,
													status =
														evt.eventt.type,
													messagePart =
														messagePart
												});
											}
										}                                           
										catch { }
									}
								}
							}

							//text message to driver about taking a break
							if (evt.eventt.notes.ToLower().Contains("break"))
							{
								// Tested apart from the load tests, so one note that mentions both
								// unload and break yields both reminders. Again only the first
								// such event per driver counts.
								if (account_to_send
                                    .Where(a =>
                                           a.driver == driverELD_ID
                                           && a.titleDept == "Break")
                                    .ToList().Count < 1)
                                {
									try
									{
										// Built in the same form as the load messages, ending with
										// a reminder to take at least a 30 minute break.
										string messagePart = $"Location {evt.eventt.location} from " +
							                                 $"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
							                                 $"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                             ? "" 
                                                             : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}";

										messagePart =
											$"{messagePart.Trim()}\n Remember to take at least a 30 minute break.";

										if (account_to_send
                                            .Where(a =>
                                                   a.driver == driverELD_ID
                                                   && a.titleDept == "Break"
                                                   && a.messagePart == messagePart)
                                            .ToList().Count < 1)
                                        {
											account_to_send.Add(new toSendEmails
											{
												amountValue =
													0,
												driver =
													driverELD_ID,
												titleDept =
													"Break",
                                                driverFirstName = 
                                                   driverFirstName,
                                                driverLastName = 
                                                   driverLastName,
                                                driverNotes =
                                                    evt.eventt.notes,
                                                status = 
												    evt.eventt.type,
												messagePart = 
													messagePart
											});
										}
									}
									catch
									{
									}
								}
							}
						}
					}
				}
			}

            // The subject is the kind itself, Unload, Load or Break, and the body is messagePart
            // followed by a period.
            if (account_to_send.Count > 0)
            {
                foreach (toSendEmails row in account_to_send)
                {
                    string textSubject =
                        row.titleDept ?? "";

                    string textMessage =
                        $"{row.messagePart}.";

                    receivedEmailsRows.Add(new sendTextMessageParameters
                    {
                        textFrom =
                            frmELNEBEX.c.compSafetyEmail,
                        id_number =
                            row.driver_to_use,
                        dept =
                            "Driver",
                        textSubject =
                            textSubject,
                        textMessage =
                            textMessage,
                        bulkSendingInProgress = true,
                        sendingIsApproved = true,
                        thisEmailText = new emailsSent
                        {
						staffID =
							row.driver_to_use,
						LoadNumber =
							null,
						sentFrom =
							frmELNEBEX.c.compSafetyEmail,
						deptNumber =
							"1002",
						deptName =
							"Driver",
						emailOrText =
							"text",
						subject =
							textSubject,
						bodyMessage =
							textMessage,
						attachments =
							null,
						MC_Number =
							frmELNEBEX._MC,
						sentBy =
							time.getUserName()}
                    });
                }
            }

            return receivedEmailsRows;
        }

        public static void check_on_disconnect()
		{
			
		}

        /// <summary>
        /// Covers the last four days (today minus 3 through tomorrow). It sends texts to drivers
        /// whose loading, unloading, fuel or service events were logged off duty or in sleeper. It
        /// also alerts the dispatcher when a loading has no matching load record. Finally it fills
        /// frmELNEBEX.previewTextEmails with fixed-width summary rows.
        /// </summary>
        public static List<sendTextMessageParameters> check_whether_driver_enters_log_notes()
        {
			List<toSendEmails> account_to_send =
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

			// Holds the summary rows for each kind. Each list keeps out exact duplicates, and the
			// lists are joined into frmELNEBEX.previewTextEmails at the end.
			List<string> unloadRows =
                new List<string>();

			List<string> loadRows =
				new List<string>();

			List<string> fuelRows =
				new List<string>();

			List<string> serviceRows =
				new List<string>();

			List<string> shippingRows =
                new List<string>();

			// Read once and used for both the driver texts and the dispatcher alerts.
			string sentBy =
                time.getUserName();

			DateTime fourDaysAgoToday =
				DateTime.Today.AddDays(-3);

			string startDateParam =
				fourDaysAgoToday.ToString("yyyyMMdd");

			DateTime tomorrow =
				DateTime.Today.AddDays(+1);

			string endDateParam =
				tomorrow.ToString("yyyyMMdd");

			KeepTruckingAPI.LogBooks_Get driverLogs = 
				KeepTruckingAPI.getKT_Log("", "", frmELNEBEX.API_Key, frmELNEBEX._MC, "1", $"start_date={startDateParam}&end_date={endDateParam}");

			if (driverLogs != null && driverLogs.logs != null)
			{
				
				// Uses the same paging as the other checks: page 1 here, then pages 2 up to the
				// rounded-up total/100 appended.
				int total_logs = 
					driverLogs.pagination.total;
				List<KeepTruckingAPI.Log> big_driverLogs = 
					driverLogs.logs.ToList();
				//Record Returned
				//Record Count = Total/100 and add one if there is "left over"
				int recordCount = total_logs / 100;
				if ((total_logs % 100) != 0)
				{
					recordCount++;
				}
				for (int i = 2; i <= recordCount; i++)
				{
					driverLogs =
						KeepTruckingAPI.getKT_Log("", "", frmELNEBEX.API_Key, frmELNEBEX._MC, $"{i}", $"start_date={startDateParam}&end_date={endDateParam}");
					if (driverLogs != null && driverLogs.logs != null)
					{
						big_driverLogs.AddRange(driverLogs.logs);
					}
				}

				// Uses the Drivers table already loaded through getData when it has rows, and
				// reads it from the database only when it is empty.
				DataTable driverTable = 
					getData.getTableData("Drivers");
				if (driverTable.Rows.Count < 1)
				{
					driverTable =
						getData.get_dt(getData.getTablesFromDB("Drivers", null, "Yes"));
				}
				// Only drivers with no EndDate are checked, so logs of drivers with an end date
				// give no rows and no texts.
				DataTable driver_and_ELD_table = new DataView(driverTable, "EndDate IS NULL", "", DataViewRowState.CurrentRows).ToTable();
				if (big_driverLogs != null)
				{
					// The loop runs over active drivers, not over logs, so a log whose driver
					// matches no active row is never examined.
					foreach (DataRow driver in driver_and_ELD_table.AsEnumerable())
					{
						string driver_first_name =
							driver["FirstName"].ToString();
						string driver_last_name =
							driver["LastName"].ToString();
						// ELD_DriverID_Number, ELD_UserName and EmailAddress are the three keys
						// used to find the driver's logs. DriverNumber is what appears in the
						// summary rows and in the load lookup.
						string eld_id =
							driver["ELD_DriverID_Number"].ToString();
						string eld_user_name =
							driver["ELD_UserName"].ToString();
						string email =
							driver["EmailAddress"].ToString();
						string driver_id =
							driver["DriverNumber"].ToString();

						// Logs are matched by ELD id, user name and email separately and the
						// results are joined. One log that matches on more than one key is added
						// more than once, so the joined list is walked without repeats.
						List<KeepTruckingAPI.Log> logs_present =
							big_driverLogs
							.Cast<KeepTruckingAPI.Log>()
							.Where(lg => lg.log.driver != null)
							.Where(lg => !string.IsNullOrWhiteSpace(lg.log.driver.id.ToString()) && lg.log.driver.id.ToString() == eld_id).ToList();

						List<KeepTruckingAPI.Log> logs_present1 =
							big_driverLogs
							.Cast<KeepTruckingAPI.Log>()
							.Where(lg1 => lg1.log.driver != null)
							.Where(lg1 => !string.IsNullOrWhiteSpace(lg1.log.driver.username) && lg1.log.driver.username.ToLower() == eld_user_name.ToLower()).ToList();

						// User name and email are compared ignoring case, while the ELD id must
						// match exactly as text.
						List<KeepTruckingAPI.Log> logs_present2 =
							big_driverLogs
							.Cast<KeepTruckingAPI.Log>()
							.Where(lg2 => lg2.log.driver != null)
							.Where(lg2 => !string.IsNullOrWhiteSpace(lg2.log.driver.email) && lg2.log.driver.email.ToLower() == email.ToLower()).ToList();

						if (logs_present1.Count > 0)
						{
							logs_present.AddRange(logs_present1);
						}

						if (logs_present2.Count > 0)
						{
							logs_present.AddRange(logs_present2);
						}

						if (logs_present.Count > 0)
						{
							foreach (KeepTruckingAPI.Log log in logs_present.Distinct())
							{
								// Texts use the ELD id and names from the log, while the summary
								// rows show DriverNumber from the Drivers table.
								string driverELD_ID =
									log.log.driver.id.ToString();
								string driverFirstName =
									log.log.driver_first_name;
								string driverLastName =
									log.log.driver_last_name;
								// The log date is used as both the start and the end of the
								// shipping row, so its duration column spans zero time.
								string messagePart =
									log.log.date;
								// A null shipping_docs becomes empty, which still gives a row with
								// an empty document number.
								string shippingDocuments =
									(log.log.shipping_docs != null)
									? log.log.shipping_docs
									: "";

								// Columns are padded to fixed widths of 8, 10, 12, 22, 22, 10, 85
								// and 25 and joined with " | ", so the rows line up in the preview
								// list.
								string unformattedRow =
									$"{new spaceFormat("Shipping", 8).RetStringWithSpaces_PostStr} | {new spaceFormat(driver_id, 10).RetStringWithSpaces_PostStr} | {new spaceFormat(" ", 12).RetStringWithSpaces_PostStr} | {new spaceFormat(DateTime.Parse(messagePart).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(DateTime.Parse(messagePart).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(time.get_duration_from_seconds_2(DateTime.Parse(messagePart), DateTime.Parse(messagePart)), 10).RetStringWithSpaces_PreStr} | {new spaceFormat($"Shipping Document Number: {shippingDocuments}", 85).RetStringWithSpaces_PostStr} | {new spaceFormat(driverFirstName, 25).RetStringWithSpaces_PostStr}";

								// Identical text, such as the same log date and document seen
								// through two keys, is listed once.
								if (!shippingRows.Contains(unformattedRow))
								{
									shippingRows.Add(unformattedRow);
								}

								foreach (KeepTruckingAPI.Events evt in log.log.events)
								{
									// Events with no event data or no notes are skipped.
									if (evt.eventt != null
										&& evt.eventt.notes != null)
									{                                                                            

										// unload is tested inside this branch because it contains
										// load; a note with load but not unload is treated as a
										// Load.
										if(evt.eventt.notes.ToLower().Contains("load"))
                                        {
											if (evt.eventt.notes.ToLower().Contains("unload"))
											{
												// A parse failure on the start or end time drops
												// both the summary row and the text for this event.
												try
												{
													// An event still in progress has no end time yet; its row runs to now.
													DateTime endTime = string.IsNullOrWhiteSpace(evt.eventt.end_time) ? DateTime.Now : DateTime.Parse(evt.eventt.end_time);
													string unformattedUnLoadRow =
														$"{new spaceFormat("Unload", 8).RetStringWithSpaces_PostStr} | {new spaceFormat(driver_id, 10).RetStringWithSpaces_PostStr} | {new spaceFormat(evt.eventt.type, 12).RetStringWithSpaces_PostStr} | {new spaceFormat(DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(endTime.ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(time.get_duration_from_seconds_2(DateTime.Parse(evt.eventt.start_time), endTime), 10).RetStringWithSpaces_PreStr} | {new spaceFormat(evt.eventt.location, 85).RetStringWithSpaces_PostStr} | {new spaceFormat(driverFirstName, 25).RetStringWithSpaces_PostStr}";

													if (!unloadRows.Contains(unformattedUnLoadRow))
													{
														unloadRows.Add(unformattedUnLoadRow);
													}

													// Only events logged as off_duty or sleeper produce
													// a driver text, while the summary row above is
													// added for every status. There is no one-per-driver
													// limit here, so each such event gets its own text.
													if (
														evt.eventt.type.ToLower() == "off_duty"
														|| evt.eventt.type.ToLower() == "sleeper"
														)
													{
														try
														{
															account_to_send.Add(new toSendEmails
															{
																amountValue =
																	0,
																driver =
																	driverELD_ID,
																titleDept =
																	"Unload",
																driverFirstName =
																	driverFirstName,
																driverLastName =
																	driverLastName,
																driverNotes =
																	evt.eventt.notes,
																status =
																	evt.eventt.type,
																messagePart =
																	$"Location {evt.eventt.location} from " +
																	$"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
																	$"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                         ? "" 
                                                                         : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}" +
																	$"\n When unloading, duty status should be 'on_duty'."
															});
														}
														catch
														{
														}
													}                                                    													
												}
												catch
												{
												}
											}

											else

											{
												// The load case adds a missing-load check for the
												// dispatcher before the duty-status text.
												try
												{
													DateTime endTime = string.IsNullOrWhiteSpace(evt.eventt.end_time) ? DateTime.Now : DateTime.Parse(evt.eventt.end_time);
													string unformattedLoadRow =
														$"{new spaceFormat("Load", 8).RetStringWithSpaces_PostStr} | {new spaceFormat(driver_id, 10).RetStringWithSpaces_PostStr} | {new spaceFormat(evt.eventt.type, 12).RetStringWithSpaces_PostStr} | {new spaceFormat(DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(endTime.ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(time.get_duration_from_seconds_2(DateTime.Parse(evt.eventt.start_time), endTime), 10).RetStringWithSpaces_PreStr} | {new spaceFormat(evt.eventt.location, 85).RetStringWithSpaces_PostStr} | {new spaceFormat(driverFirstName, 25).RetStringWithSpaces_PostStr}";

													if (!loadRows.Contains(unformattedLoadRow))
													{
														loadRows.Add(unformattedLoadRow);
													}

													// Compared as text with the LoadDate column of the
													// query result.
													string loadDateStr = DateTime.Parse(evt.eventt.start_time).ToString("yyyy-MM-dd");

													// Fetches the driver's five most recent loads for
													// this company that are not cancelled, matched on
													// DriverNumber.
													DataTable dtRecentLoads = getData.get_dt(
														$"SELECT LoadNumber,LoadDate,LoadDispatcher FROM tblLoads1 WHERE LoadThisCo = '{MySqlHelper.EscapeString(frmELNEBEX._MC ?? "")}' AND LoadDriver1 = '{MySqlHelper.EscapeString(driver_id ?? "")}' AND Cancelled IS NULL ORDER BY LoadDate DESC LIMIT 5");

													// An alert is raised only when the driver has loads
													// on file but none of the latest five is dated on
													// the loading day, so a driver with no loads at all
													// raises nothing. For example, if the five newest
													// loads all fall on earlier days, a loading event
													// today produces a Missing Load alert.
													if (dtRecentLoads.Rows.Count > 0
														&& dtRecentLoads.Select($"LoadDate = '{loadDateStr}'").Count() < 1)
													{
														// The rows keep the LoadDate DESC order, so the
														// dispatcher comes from the newest of those loads
														// that names one. If none names a dispatcher, no
														// alert is made.
														DataRow[] rowsWLoadDispatcher = dtRecentLoads.Select("NOT LoadDispatcher IS NULL");

														if (rowsWLoadDispatcher.Count() > 0)
														{
															string dispatcher =
																rowsWLoadDispatcher[0]["LoadDispatcher"].ToString();

															try
															{
																string objSubjectSrc = "Missing Load";
																string textMessageSrc = $"Driver {driver_id} just loaded at {evt.eventt.location} at {DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")}.\n Load was not found in the system - please enter the load";

																// Checked against the requests built so far in this
																// method, so the same driver, place and start time
																// raise only one alert even when several logs repeat
																// the event.
																if (receivedEmailsRows
																	.Where(a => 
																           a.textMessage == textMessageSrc)
                                                                   .Select(a => a).ToList().Count < 1)
                                                                {
																	// Addressed to the dispatcher id under the
																	// Dispatcher department, with its own deptNumber
																	// instead of the one used for drivers.
																	receivedEmailsRows.Add(new sendTextMessageParameters
																	{
																		textFrom =
																			frmELNEBEX.c.compSafetyEmail,
																		id_number =
																			dispatcher,
																		dept =
																			"Dispatcher",
																		textSubject =
																			objSubjectSrc,
																		textMessage =
																			textMessageSrc,
																		bulkSendingInProgress = true,
																		sendingIsApproved = true,
																		thisEmailText = new emailsSent
																		{
																			staffID =
																				dispatcher,
																			LoadNumber =
																				null,
																			sentFrom =
																				frmELNEBEX.c.compSafetyEmail,
																			deptNumber =
																				"1007",
																			deptName =
																				"Dispatcher",
																			emailOrText =
																				"text",
																			subject =
																				objSubjectSrc,
																			bodyMessage =
																				textMessageSrc,
																			attachments =
																				null,
																			MC_Number =
																				frmELNEBEX._MC,
																			sentBy =
																				sentBy
																		}
																	});
																}

															}                                                            
															catch
															{
															}
														}
													}

													// The off_duty or sleeper text is queued after the
													// dispatcher check and does not depend on it.
													if(
														evt.eventt.type.ToLower() == "off_duty"
														|| evt.eventt.type.ToLower() == "sleeper"
														)
													{
														try
														{
															account_to_send.Add(new toSendEmails
															{
																amountValue =
																	0,
																driver =
																	driverELD_ID,
																titleDept =
																	"Load",
																driverFirstName =
																	driverFirstName,
																driverLastName =
																	driverLastName,
																driverNotes =
																	evt.eventt.notes,
																status =
																	evt.eventt.type,
																messagePart =
																	$"Location {evt.eventt.location} from " +
																	$"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
																	$"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                         ? "" 
                                                                         : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}" +
																	$"\n When loading, duty status should be 'on_duty'."
															});
														}
														catch
														{
														}
													}
												}												
												catch
												{
												}
											}
											
										}

										// Tested on every event that has a note, whether or not it
										// was a load, so one note can feed several summaries. A
										// note containing gas also counts as fuel.
										if (
											evt.eventt.notes.ToLower().Contains("fuel")
											|| evt.eventt.notes.ToLower().Contains("gas")
											)
										{
											try
											{
												DateTime endTime = string.IsNullOrWhiteSpace(evt.eventt.end_time) ? DateTime.Now : DateTime.Parse(evt.eventt.end_time);
												string unformattedFuelRow =
													$"{new spaceFormat("Fuel", 8).RetStringWithSpaces_PostStr} | {new spaceFormat(driver_id, 10).RetStringWithSpaces_PostStr} | {new spaceFormat(evt.eventt.type, 12).RetStringWithSpaces_PostStr} | {new spaceFormat(DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(endTime.ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(time.get_duration_from_seconds_2(DateTime.Parse(evt.eventt.start_time), endTime), 10).RetStringWithSpaces_PreStr} | {new spaceFormat(evt.eventt.location, 85).RetStringWithSpaces_PostStr} | {new spaceFormat(driverFirstName, 25).RetStringWithSpaces_PostStr}";

												// Duplicate text is listed once, as with the other
												// kinds.
												if (!fuelRows.Contains(unformattedFuelRow))
												{
													fuelRows.Add(unformattedFuelRow);
												}

												if (
														evt.eventt.type.ToLower() == "off_duty"
														|| evt.eventt.type.ToLower() == "sleeper"
														)
												{
													try
													{
														account_to_send.Add(new toSendEmails
														{
															amountValue =
																0,
															driver =
																driverELD_ID,
															titleDept =
																"Fuel",
															driverFirstName =
																driverFirstName,
															driverLastName =
																driverLastName,
															driverNotes =
																evt.eventt.notes,
															status =
																evt.eventt.type,
															messagePart =
																$"Location {evt.eventt.location} from " +
																$"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
																$"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                     ? "" 
                                                                     : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}" +
																$"\n When fuelling, duty status should be 'on_duty'."
														});
													}
													catch
													{
													}
												}
											}
											catch
											{
											}
										}

										// A note containing service or maintenance marks a service
										// event, which is handled the same way as fuel.
										if (
											evt.eventt.notes.ToLower().Contains("service")
											|| evt.eventt.notes.ToLower().Contains("maintenance")
											)
										{
											try
											{
												DateTime endTime = string.IsNullOrWhiteSpace(evt.eventt.end_time) ? DateTime.Now : DateTime.Parse(evt.eventt.end_time);
												string unformattedServiceRow =
													$"{new spaceFormat("Service", 8).RetStringWithSpaces_PostStr} | {new spaceFormat(driver_id, 10).RetStringWithSpaces_PostStr} | {new spaceFormat(evt.eventt.type, 12).RetStringWithSpaces_PostStr} | {new spaceFormat(DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(endTime.ToString("MM/dd/yyyy hh:mm tt"), 22).RetStringWithSpaces_PreStr} | {new spaceFormat(time.get_duration_from_seconds_2(DateTime.Parse(evt.eventt.start_time), endTime), 10).RetStringWithSpaces_PreStr} | {new spaceFormat(evt.eventt.location, 85).RetStringWithSpaces_PostStr} | {new spaceFormat(driverFirstName, 25).RetStringWithSpaces_PostStr}";

												if (!serviceRows.Contains(unformattedServiceRow))
												{
													serviceRows.Add(unformattedServiceRow);
												}

												if (
														evt.eventt.type.ToLower() == "off_duty"
														|| evt.eventt.type.ToLower() == "sleeper"
														)
												{
													try
													{
														account_to_send.Add(new toSendEmails
														{
															amountValue =
																0,
															driver =
																driverELD_ID,
															titleDept =
																"Service",
															driverFirstName =
																driverFirstName,
															driverLastName =
																driverLastName,
															driverNotes =
																evt.eventt.notes,
															status =
																evt.eventt.type,
															messagePart =
																$"Location {evt.eventt.location} from " +
																$"{DateTime.Parse(evt.eventt.start_time).ToString("MM/dd/yyyy hh:mm tt")} " +
																$"{(string.IsNullOrWhiteSpace(evt.eventt.end_time) 
                                                                     ? "" 
                                                                     : $" to {DateTime.Parse(evt.eventt.end_time).ToString("MM/dd/yyyy hh:mm tt")}")}" +
																$"\n When servicing, duty status should be 'on_duty'."
														});
													}
													catch
													{
													}
												}
											}
											catch
											{
											}
										}
									}
								}
							}
						}
					}
				}
			}
            
            // Driver texts are added after any dispatcher alerts already in receivedEmailsRows.
            // The subject is the kind and the body is messagePart with a closing period.
            if (account_to_send.Count > 0)
            {
                foreach (toSendEmails row in account_to_send)
                {
                    string textSubject =
                        row.titleDept ?? "";

                    string textMessage =
                        $"{row.messagePart}.";

                    receivedEmailsRows.Add(new sendTextMessageParameters
                    {
                        textFrom =
                            frmELNEBEX.c.compSafetyEmail,
                        id_number =
                            row.driver_to_use,
                        dept =
                            "Driver",
                        textSubject =
                            textSubject,
                        textMessage =
                            textMessage,
                        bulkSendingInProgress = true,
                        sendingIsApproved = true,
                        thisEmailText = new emailsSent
                        {
							staffID =
							row.driver_to_use,
							LoadNumber =
								null,
							sentFrom =
								frmELNEBEX.c.compSafetyEmail,
							deptNumber =
								"1002",
							deptName =
								"Driver",
							emailOrText =
								"text",
							subject =
								textSubject,
							bodyMessage =
								textMessage,
							attachments =
								null,
							MC_Number =
								frmELNEBEX._MC,
							sentBy =
								sentBy
						}                            
                    });
                }
            }

            // After the second assignment, previewTextEmails is the unloadRows list itself. The
            // other kinds are appended to it in the order load, fuel, service, shipping.
            frmELNEBEX.previewTextEmails = new List<string>();
            frmELNEBEX.previewTextEmails = unloadRows;

            if (loadRows.Count > 0)
            {
                frmELNEBEX.previewTextEmails.AddRange(loadRows.ToArray());
            }

            if (fuelRows.Count > 0)
            {
                frmELNEBEX.previewTextEmails.AddRange(fuelRows.ToArray());
            }

            if (serviceRows.Count > 0)
            {
                frmELNEBEX.previewTextEmails.AddRange(serviceRows.ToArray());
            }

            if (shippingRows.Count > 0)
            {
                frmELNEBEX.previewTextEmails.AddRange(shippingRows.ToArray());
            }
            

            return receivedEmailsRows;

        }        

		public static List<sendTextMessageParameters> check_for_missing_bols()
		{
			List<toSendEmails> account_to_send =
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

            return receivedEmailsRows;
		}

		public static List<sendTextMessageParameters> check_for_expiring_documents()
		{
			List<toSendEmails> account_to_send = 
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

            return receivedEmailsRows;
		}

		public static List<sendTextMessageParameters> check_for_last_maintenance()
		{
			List<toSendEmails> account_to_send =
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

            return receivedEmailsRows;
		}

		public static List<sendTextMessageParameters> check_for_over_25_days_invoices()
		{
			List<toSendEmails> account_to_send =
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

            return receivedEmailsRows;
		}

		public static List<sendTextMessageParameters> check_for_over_45_days_invoices()
		{
			List<toSendEmails> account_to_send =
                new List<toSendEmails>();

			List<sendTextMessageParameters> receivedEmailsRows =
                new List<sendTextMessageParameters>();

			return receivedEmailsRows;
		}

        /// <summary>
        /// Holds one detected event before it becomes a text. amountValue is a speed in mi/hour for
        /// speed records, remaining time for break, driving, shift and cycle records, and 0 for the
        /// log-note kinds. titleDept selects the wording.
        /// </summary>
        public class toSendEmails
        {
            public double amountValue { get; set; }
            public string driver { get; set; }
            public string truck { get; set; }
            public string status { get; set; }
            public string titleDept { get; set; }
            public string truckVIN { get; set; }
            public string truckPlate { get; set; }
            public string driverFirstName { get; set; }
            public string driverLastName { get; set; }
            public string driverUserName { get; set; }
            public string driverEmail { get; set; }
            public string driverNotes { get; set; }
            public string messagePart { get; set; }

            /// <summary>
            /// Resolves a company DriverNumber as text, trying in order the ELD id, user name or
            /// email, then the first and last name, then the most recent assigned load of the
            /// record's truck. It is computed again on every read and loads the Drivers, Trucks and
            /// Loads tables each time.
            /// </summary>
            public string driver_to_use
            {
                get
                {
                    string finalToReturn = "";

                    DataTable drivers =
                        getData.getTableData("Drivers");

						DataTable trucks =
						getData.getTableData("Trucks");

						DataTable loads =
						getData.getTableData("Loads");

					// With no Drivers rows or a blank driver value, the result is an empty string
					// and no lookup is tried.
					if (drivers.Rows.Count > 0
                        && !string.IsNullOrWhiteSpace(driver))
                    {
                        // A match on any one of the three keys is enough, and the first matching
                        // row is used.
                        DataRow[] matchedTools =
                            drivers.Select($"ELD_DriverID_Number = '{driver}' OR ELD_UserName = '{driverUserName}' OR EmailAddress = '{driverEmail}'");

                        if (matchedTools.Count() < 1)
                        {
                            // Name fallback: each name must appear inside the stored name. Single
                            // quotes are doubled so that a name such as one with an apostrophe
                            // does not end the filter string early.
                            matchedTools =
                                drivers.Select($"FirstName LIKE '%{driverFirstName.ToUpper().Replace("'", "''")}%' AND LastName LIKE '%{driverLastName.ToUpper().Replace("'", "''")}%'");
                        }

						if (matchedTools.Count() < 1)
						{
							// Truck fallback: the VIN or the ELD truck id finds the truck, and its
							// TrNumber leads to the loads.
							DataRow[] matched_trucks =
								trucks.Select($"TrVIN = '{truckVIN}' OR ELD_TruckID_Number = '{truck}'");

							if (matched_trucks.Count() > 0)
							{
								string truckNumber =
                                    matched_trucks[0]["TrNumber"].ToString();

								// Takes the newest load that is not cancelled and has a real
								// assigned driver; its LoadDriver1 becomes the result.
								DataRow[] matched_loads =
									loads.Select($"LoadTruck = '{truckNumber}' AND Cancelled IS NULL AND NOT LoadDriver1 IS NULL AND NOT LoadDriver1 = 'UNASSIGNED'", "LoadDate DESC");

								if (matched_loads.Count() > 0)
								{
									finalToReturn =
                                        matched_loads[0]["LoadDriver1"].ToString();
								}
							}							
						}

                        // The truck route runs only when no driver row matched, and this step only
                        // when one did, so the two never compete.
                        if(matchedTools.Count() > 0 && string.IsNullOrWhiteSpace(finalToReturn))
                        {
							finalToReturn =
								matchedTools[0]["DriverNumber"].ToString();
						}
                    }

                    return finalToReturn;
                }
            }
        }

	}
}

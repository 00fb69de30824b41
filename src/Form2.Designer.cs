using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.DataAccess;
using MaterialSkin.Controls;

namespace SyneRex
{
	public partial class Form2 : MaterialForm
	{
		private static string escapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
		}

		private void materiallblEmptyMiles_Click(object sender, EventArgs e)
		{
			if (materiallblEmptyMiles.BackColor.Name.ToLower().Contains("red"))
			{
				var loadThisCo = current_load.Load_All[0].LoadNumber;
				var driver1 = current_load.Load_All[0].LoadDriver1;
				var curDepart = current_load.Load_All[0].LoadDateTime
					.ToString("yyyy-MM-dd HH:mm:ss");
				var NextStop1 = current_load.Load_All[0].Stop1;
				var tblPrevious = getData.getTableData("Loads");
				if (tblPrevious.Rows.Count < 1) tblPrevious = getData.getTableData("Loads_All");

				var drFilter = tblPrevious.Select("LoadDateTime < '" + curDepart +
				                                  "' AND Cancelled IS NULL AND LoadDriver1 = '" + (driver1 ?? "").Replace("'", "''") +
				                                  "'", "LoadDateTime DESC");
				if (drFilter.Count() < 1)
				{
					tblPrevious = getData.get_dt(getData.getTablesFromDB("Loads_All", null, "Yes"));
					drFilter = tblPrevious.Select("LoadDateTime < '" + curDepart +
					                              "' AND Cancelled IS NULL AND LoadDriver1 = '" + (driver1 ?? "").Replace("'", "''") + "'",
						"LoadDateTime DESC");
				}

				if (drFilter.Count() > 0)
				{
					var prevStop2 = drFilter[0]["LoadLastStopAddress"].ToString();

					var miles2 = 0.0;
					var loadMappedDeadHeadMileage = BusinessLogic.address_distance.addressDistanceTime.ALK_Miler(
						new System.Collections.Generic.List<string>() { prevStop2, NextStop1 }, "Empty");
					double.TryParse(loadMappedDeadHeadMileage.MileageReportLines != null
						? loadMappedDeadHeadMileage.MileageReportLines[
							loadMappedDeadHeadMileage.MileageReportLines.Length - 1].TMiles
						: "0", out miles2);

					var _states_US_List = frmELNEBEX._states_US_CA.Split('|').ToList();
					var iftaExpoArr = new System.Data.DataTable();
					iftaExpoArr.Columns.AddRange(new[]
					{
						new System.Data.DataColumn("State", typeof(string)),
						new System.Data.DataColumn("MilesNoToll", typeof(double)),
						new System.Data.DataColumn("MilesToll", typeof(double)),
						new System.Data.DataColumn("Miles", typeof(double)),
						new System.Data.DataColumn("EmptyOrLoaded", typeof(string))
					});
					if (loadMappedDeadHeadMileage.StateReportLines != null)
						foreach (var state in loadMappedDeadHeadMileage.StateReportLines)
							if (_states_US_List.Contains(state.StCntry.ToUpper()))
							{
								var distf = 0.0;
								double.TryParse(state.Free, out distf);
								var distt = 0.0;
								double.TryParse(state.Toll, out distt);
								var distto = 0.0;
								double.TryParse(state.Total, out distto);

								iftaExpoArr.Rows.Add(new object[]
								{
									state.StCntry.ToUpper(),
									distf,
									distt,
									distto,
									"Empty"
								});
							}

					this.materiallblEmptyMiles.Text = "Empty Miles: " + miles2.ToString("#.0");
					if (miles2 < frmELNEBEX.emptyMilesWarningThreshhold)
						this.materiallblEmptyMiles.BackColor = this.panelLoadDetail.BackColor;

					var load_GenerateIFTA = current_load.IFTA_All.Select(a => a.ifta_Key).ToList();

					var updStr = string.Format(
						"UPDATE tblLoads1 SET deadHeadStartStop = '{0}', LoadMappedDeadHeadMileage = '{1}' WHERE LoadThisCo = '{2}' AND LoadNumber = '{3}'",
						escapeSqlValue(prevStop2), miles2, frmELNEBEX._MC, escapeSqlValue(loadThisCo));
					var updStrDr = "UPDATE tblIFTA SET Miles_Total = '0', Miles_NonToll = '0'," +
					               "Miles_Toll = '0' WHERE MC_Number = '" + frmELNEBEX._MC + "' AND LoadNumber = '" +
					               escapeSqlValue(loadThisCo) + "' AND ifta_Key LIKE '%Empty%'";
					var insStr = "";
					var updStr2 = "";

					foreach (var state in iftaExpoArr.AsEnumerable())
					{
						var submitted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						var ifta_key = frmELNEBEX._MC + "_" + loadThisCo + "_" + state["State"].ToString() + "_" +
						               "Empty";
						if (!load_GenerateIFTA.Contains(ifta_key))
							insStr += "INSERT IGNORE INTO tblIFTA (IFTAID,MC_Number,LoadNumber," +
							          "State,Miles_NonToll,Miles_Toll,Miles_Total,AddressChange,submittedAt,ifta_Key" +
							          ") VALUES(NULL,'" + frmELNEBEX._MC + "','" + escapeSqlValue(loadThisCo) + "','" +
							          escapeSqlValue(state["State"].ToString()) + "','" + state["MilesNoToll"].ToString()
							          + "','" + state["MilesToll"].ToString()
							          + "','" + state["Miles"].ToString()
							          + "','Last Change: " + submitted +
							          "','" + submitted + "','" + escapeSqlValue(ifta_key) + "');";
						updStr2 += "UPDATE tblIFTA SET Miles_NonToll = '" + state["MilesNoToll"].ToString() +
						           "',Miles_Toll = '" + state["MilesToll"].ToString()
						           + "',Miles_Total = '" + state["Miles"].ToString()
						           + "',AddressChange = 'Last Change: " + submitted + "'"
						           + " WHERE MC_Number = '" + frmELNEBEX._MC + "' AND LoadNumber = '" +
						           escapeSqlValue(loadThisCo) + "' AND ifta_Key = '"
						           + escapeSqlValue(ifta_key) + "';";
					}

					updateData.updateQRY(updStr + ";" + updStrDr + ";" + insStr + updStr2);
				}
			}
		}

		private void materialCheckBoxEditBroker_CheckedChanged(object sender, EventArgs e)
		{
			if (materialCheckBoxEditBroker.CheckState == CheckState.Checked)
			{
				materialtxtBroker.Enabled = true;
				materialTruck.Enabled = materialTrailer.Enabled =
					materialDriver2.Enabled = materialDriver1.Enabled = false;
			}
			else
			{
				materialtxtBroker.Enabled = false;
				materialTruck.Enabled = materialTrailer.Enabled =
					materialDriver2.Enabled = materialDriver1.Enabled = true;
			}
		}

		private void materialCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (materialCheckBox1.CheckState == CheckState.Checked)
			{
				var loadNum = this.materialtxtLoadNumber.Text;
				var columnsToKeep = "StopNumber,Activity,ActivityDateTime".Split(',').ToList();

				var dtLoadArriveDepart = getData.get_dt("SELECT * FROM tblAcceptPickUpDelivery " +
				                                        "WHERE MC_Number = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + escapeSqlValue(loadNum) +
				                                        "' ORDER BY ActivityDateTime ASC");
				foreach (var dr in dtLoadArriveDepart.AsEnumerable())
					if (dr["StopNumber"].ToString().Contains("Stop") &&
					         !string.IsNullOrWhiteSpace(dr["StopAddress"].ToString())) dr["StopNumber"] = dr["StopAddress"].ToString();

				this.dgvLoadArriveDepart.DataSource = dtLoadArriveDepart;
				this.dgvLoadArriveDepart.Width = 450;
				foreach (DataGridViewColumn c in dgvLoadArriveDepart.Columns)
					if (columnsToKeep.Contains(c.Name))
						c.Visible = true;
					else
						c.Visible = false;
				this.dgvLoadArriveDepart.EnableHeadersVisualStyles = false;
				this.dgvLoadArriveDepart.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				this.dgvLoadArriveDepart.ColumnHeadersDefaultCellStyle.Font =
					new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
				this.dgvLoadArriveDepart.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
				this.dgvLoadArriveDepart.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
				this.dgvLoadArriveDepart.DefaultCellStyle.Font =
					new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
				if (columnsToKeep.Contains("StopNumber"))
				{
					this.dgvLoadArriveDepart.Columns["StopNumber"].FillWeight = 150F;
					this.dgvLoadArriveDepart.Columns["StopNumber"].HeaderText = "Stop Location";
				}

				if (columnsToKeep.Contains("Activity"))
				{
					this.dgvLoadArriveDepart.Columns["Activity"].FillWeight = 65F;
					this.dgvLoadArriveDepart.Columns["Activity"].HeaderText = "Status";
				}

				if (columnsToKeep.Contains("ActivityDateTime"))
				{
					this.dgvLoadArriveDepart.Columns["ActivityDateTime"].FillWeight = 100F;
					this.dgvLoadArriveDepart.Columns["ActivityDateTime"].HeaderText = "Date & Time";
				}

				this.dgvLoadArriveDepart.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
				this.dgvLoadArriveDepart.BackgroundColor = frmELNEBEX.lightLightGray;
				this.dgvLoadArriveDepart.GridColor = frmELNEBEX.lightLightGrayText;
				this.dgvLoadArriveDepart.RowHeadersVisible = false;
				this.dgvLoadArriveDepart.AllowUserToAddRows = false;
				this.dgvLoadArriveDepart.Visible = true;
				this.dgvLoadArriveDepart.ClearSelection();
				#region load dgvHoursOfService

				this.dgvHoursOfService.EnableHeadersVisualStyles = false;
				this.dgvHoursOfService.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				this.dgvHoursOfService.ColumnHeadersDefaultCellStyle.Font =
					new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
				this.dgvHoursOfService.ColumnHeadersDefaultCellStyle.ForeColor =
					frmELNEBEX.lightLightGrayText;
				this.dgvHoursOfService.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
				this.dgvHoursOfService.DefaultCellStyle.Font =
					new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
				this.dgvHoursOfService.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
				this.dgvHoursOfService.BackgroundColor = frmELNEBEX.lightLightGray;
				this.dgvHoursOfService.GridColor = frmELNEBEX.lightLightGrayText;
				this.dgvHoursOfService.RowHeadersVisible = false;
				this.dgvHoursOfService.AllowUserToAddRows = false;
				if (this.dgvHoursOfService.Columns.Contains("Title"))
				{
					this.dgvHoursOfService.Columns["Title"].FillWeight = 150F;
					this.dgvHoursOfService.Columns["Title"].HeaderText =
						DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + " Log Book Status ";
				}

				if (this.dgvHoursOfService.Columns.Contains("Value"))
				{
					this.dgvHoursOfService.Columns["Value"].FillWeight = 65F;
					this.dgvHoursOfService.Columns["Value"].HeaderText = "Value";
				}

				this.dgvHoursOfService.Visible = true;
				this.dgvHoursOfService.ClearSelection();
				this.dgvHoursOfService.Visible = true;

				#endregion
			}
			else
			{
				this.dgvLoadArriveDepart.Visible = false;
				dgvHoursOfService.Visible = false;
			}
		}

		private void materialbtnDirectBill_Click(object sender, EventArgs e)
		{
			BusinessLogic.messages.showAlert.getProcessingCounter("DIRECT BILLING PROCESSOR", "Opening, please wait...", 1000);
			var popDirectBill = new UI.frmDirectBill();
			popDirectBill.Show();
			BusinessLogic.messages.showAlert.getProcessingCounter("", "");
		}

		private void materialbtnAssignLoads_Click(object sender, EventArgs e)
		{
			BusinessLogic.messages.showAlert.getProcessingCounter("ASSIGN LOADS", "Compiling the loads, please wait...", 1000);

			var popAssignLoads = new UI.frmAssignLoads();
			popAssignLoads.Show();

			popAssignLoads.BackColor = frmELNEBEX.lightLightGray;
			foreach (var btn in popAssignLoads.Controls.OfType<Button>())
			{
				btn.BackColor = frmELNEBEX.lightNavy2;
				btn.ForeColor = frmELNEBEX.lightLightGrayText;
			}

			foreach (var dgv in popAssignLoads.Controls.OfType<DataGridView>())
			{
				dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
				dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;

				dgv.GridColor = frmELNEBEX.lightNavy2;
				dgv.BackgroundColor = frmELNEBEX.lightLightGray;
				dgv.DefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
				dgv.AllowUserToAddRows = false;
			}

			BusinessLogic.messages.showAlert.getProcessingCounter("", "");
		}

		private void materialbtnSendText_Click(object sender, EventArgs e)
		{
			if (frmELNEBEX.phones_twilio.Count > 0)
			{
				frmELNEBEX.currentMessage = new BusinessLogic.emails.sendTextMessage.sendTextMessageParameters
					() { textFrom = frmELNEBEX.phones_twilio[0] };
				frmELNEBEX.get_text_dialog();
			}
			else
			{
				BusinessLogic.messages.showAlert.getProcessingCounter("TEXT MESSAGE SENDER", "Opening, please wait...", 1000);
				UI.frmEmail.openTexter = true;
				var popEmail = new UI.frmEmail();
				popEmail.Show();
				BusinessLogic.messages.showAlert.getProcessingCounter("", "");
			}
		}

		private void materialbtnClearLoad_Click(object sender, EventArgs e)
		{
			clearLoad();
		}
	}
}

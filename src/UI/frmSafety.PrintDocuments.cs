/*
 * Builds PDF packets for a driver, truck or trailer and hands them to an email helper and a
 * document viewer. printSendSafetyDocs reloads the form's master tables and looks up the unit's
 * details and a driver email. It then selects either maintenance rows in a date range or chosen
 * safety document rows. It writes a cover sheet listing those rows with iTextSharp, then uses
 * PdfCopy to append each row's stored PDF after the cover, downloading files that are not present
 * locally. The combined path goes into the form field safetyAttachment, which is attached to the
 * email call and opened in the viewer. scheduleFile writes a cover of titled tables built from
 * parallel lists and combines it with the load documents in a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        /// <summary>
        /// deptCategoryAffected must be "Drivers", "Trucks" or "Trailers" for the unit lookups to
        /// run. isMaintenance "Yes" selects maintenance mode and "" selects document mode; any
        /// other value returns after setup without building anything. The dates are strings read by
        /// DateTime.Parse and may be given in either order.
        /// </summary>
        private void printSendSafetyDocs(string ID__Num, string deptCategoryAffected, List<string> safetyDocumentsIDs = null, string startDate = "", string endDate = "", string isMaintenance = "")
        {
            // Every call reloads all seven master tables into the form's fields, so the packet
            // reflects the current database contents rather than whatever was loaded before.
            master_Drivers = DataAccess.getData.getTableData("Drivers");
            master_Trucks = DataAccess.getData.getTableData("Trucks");
            master_Trailers = DataAccess.getData.getTableData("Trailers");
            master_Company = DataAccess.getData.getTableData("Company");
            master_DT = DataAccess.getData.getTableData("Loads_All");
            master_Maintenance = DataAccess.getData.getTableData("TruckMaintenance");
            master_SafetyDocuments = DataAccess.getData.getTableData("Safety_Documents_All");
            // Both are reset here so the attachment choice at the end never sees files or a path
            // left from an earlier call.
            multipleMaintenanceFiles = new List<string>();
            safetyAttachment = "";


            // The company email is the first argument of the email call, and the name plus MC
            // number form the signature. Both stay empty if the Company table has no rows.
            string coEmail = "", coName = "";
            if (master_Company.Rows.Count > 0) {
                coEmail = master_Company.Rows[0]["CoEmail"].ToString();
                coName = master_Company.Rows[0]["CoName"].ToString() + "\nMC# " + master_Company.Rows[0]["MC_Number"].ToString();
            }
            //Get list of dates to get earlier date and later date even if user mixes it during entry
            List<DateTime> dateList = new List<DateTime>();

            // Columns copied into the maintenance table. Its count (eight) sets the table's column
            // count and has to match the eight entries in widthsWith2Cols.
            List<string> maintenanceFieldToInclude = new List<string>() { "Date", "Odometer", "Type_of_Service", "Maintenance_Description", "Service_Center", "City_State", "Next_Service_Date", "Amount_Paid" };

            // Header labels paired by index with maintenanceFieldToInclude. Headers come out in
            // this list's order, but values come out in the DataTable's column order, so labels
            // line up with values only when this order matches the table's.
            List<string> maintenanceDisplayValues = new List<string>() { "Date Of Service", "Odometer", "Type Of Service", "Maintenance Description", "Shop/Service Center Name", "City & State", "Next Service Date", "Amount Paid" };
            // In document mode Doc_Title is the only column shown. It is labelled with the entry
            // at the same index in safetyDocToInclude2.
            List<string> safetyDocToInclude = new List<string>() { "Doc_Title" };

            List<string> safetyDocToInclude2 = new List<string>() { "Document Name" };

            string docIntro = "";
            // Trim removes any leading or trailing 's', so "Trucks" gives "TRUCK MAINTENANCE
            // RECORDS" and "Drivers" in document mode gives "DRIVER FILES".
            if (isMaintenance == "Yes")
            {
                docIntro = deptCategoryAffected.Trim(new[] { 's' }).ToUpper() + " MAINTENANCE RECORDS";
            }
            else
            {
                docIntro = deptCategoryAffected.Trim(new[] { 's' }).ToUpper() + " FILES";
            }

            // Shows a processing indicator with this title. The finally block clears it on every
            // exit, including the early return and swallowed errors.
            BusinessLogic.messages.showAlert.getProcessingCounter(docIntro, "Getting info, please wait...", 1000);

            try
            {


                // safetyEmailSubject stays empty until the email step, so the subject is always
                // built there from the mode and dates. Despite its name, driverNumForEmail holds
                // an email address.
                string safetyEmailSubject = "", docDeptCode = "", driverNumForEmail = "", truckVIN = "", tireSize = "", tireCount = "";


                // The name starts with "1" plus the current tick count, e.g. "1<ticks>Maintain
                // CoverPg.pdf" under docsRoot, so each call writes to a new file.
                string coverSheet = System.IO.Path.Combine(frmELNEBEX.docsRoot, "1" + DateTime.Now.Ticks.ToString() + "Maintain CoverPg.pdf");

                string categoryIDNum = "";

                // Relative widths for the eight maintenance columns, in the order of the included
                // table columns. Document mode replaces this with a single width.
                float[] widthsWith2Cols = new float[] { 1f, 1f, 3f, 3f, 2f, 2f, 1f, 1f };
                int fieldsToIncludeNum = maintenanceFieldToInclude.Count;
                // This is the row column that holds each stored PDF's file name. Document mode
                // switches it to Doc_Name.
                string displayedDocField = "Document";
                //Delete and overwrite coverSheet if it exists
                if (System.IO.File.Exists(coverSheet))
                {
                    // A failed delete is ignored. The FileMode.Create stream below overwrites the
                    // file anyway when it can open it.
                    try
                    {
                        System.IO.File.Delete(coverSheet);
                    }
                    catch { }
                }
                string safetyOnlyPDF = "";
                DataRow[] drivers = null;
                if (deptCategoryAffected == "Drivers")
                {
                    // Selects the driver row by number. The email read is wrapped because
                    // drivers[0] throws when nothing matches, which leaves the email empty.
                    drivers = master_Drivers.Select("DriverNumber = '" + ID__Num + "'");
                    try { driverNumForEmail = drivers[0]["EmailAddress"].ToString(); } catch { }
                    categoryIDNum = "Driver";
                    displayedDocField = "Doc_Name";
                    // This department code is used in the storage folder path, the maintenance
                    // Dept filter and the download calls.
                    docDeptCode = "1002";
                }
                else if (deptCategoryAffected == "Trucks")
                {
                    // The truck's contact is LoadDriver1 of its most recent load by LoadDate. With
                    // no loads, the [0] index throws, driverOnRoute stays empty, and the driver
                    // lookup then matches nothing.
                    string driverOnRoute = "";
                    try
                    {
                        driverOnRoute = master_DT.Select("LoadTruck = '" + ID__Num + "'", "LoadDate DESC")[0]["LoadDriver1"].ToString();
                    }
                    catch { }
                    drivers = master_Drivers.Select("DriverNumber = '" + driverOnRoute + "'");
                   
                    try { driverNumForEmail = drivers[0]["EmailAddress"].ToString(); } catch { }
                    try
                    {
                        // VIN and tire values only feed the cover sheet. Any lookup failure leaves
                        // them empty rather than stopping the packet.
                        DataRow truck = master_Trucks.Select("TrNumber = '" + ID__Num + "'")[0];
                        truckVIN = truck["TrVIN"].ToString();
                        tireSize = truck["TrTireSize"].ToString();
                        tireCount = truck["TrTireCount"].ToString();


                    }
                    catch { }

                    categoryIDNum = "Truck";
                    docDeptCode = "1003";
                }
                else if (deptCategoryAffected == "Trailers")
                {
                    // Same steps as for trucks, but loads are matched on LoadTrailer and details
                    // come from the trailer table's columns.
                    string driverOnRoute = "";
                    try
                    {
                        driverOnRoute = master_DT.Select("LoadTrailer = '" + ID__Num + "'", "LoadDate DESC")[0]["LoadDriver1"].ToString();
                    }
                    catch { }
                    drivers = master_Drivers.Select("DriverNumber = '" + driverOnRoute + "'");
                   
                    try { driverNumForEmail = drivers[0]["EmailAddress"].ToString(); } catch { }
                    try
                    {
                        DataRow trailer = master_Trailers.Select("TrailNumber = '" + ID__Num + "'")[0];
                        truckVIN = trailer["TrailVIN"].ToString();
                        tireSize = trailer["TrailTireSize"].ToString();
                        tireCount = trailer["TrailTireCount"].ToString();


                    }
                    catch { }

                    categoryIDNum = "Trailer";
                    docDeptCode = "1004";
                }
                
                // for emailing with multiple maintenance report
                multipleMaintenanceFiles = new List<string>();
                // When no IDs are given, a single fixed ID is used so the IN list built below is
                // never empty.
                if (safetyDocumentsIDs == null)
                {
                    safetyDocumentsIDs = new List<string>() { "123456789098765432134324343243432435600100" };
                }
                // If either date is blank, both become 1900-01-01 so parsing succeeds. In document
                // mode the cover later shows the unit's own dates instead.
                if (startDate == "" || endDate == "")
                {
                    startDate = "1900-01-01";
                    endDate = "1900-01-01";
                }
                // DateTime.Parse throws on text it cannot read. That exception reaches the outer
                // catch, and the method ends with no packet and no email.
                dateList = new List<DateTime>() { DateTime.Parse(startDate), DateTime.Parse(endDate) };
                // When the start is later than the end, the two strings are exchanged so the range
                // filter below still reads from earlier to later.
                if (dateList[0] > dateList[1])
                {
                    string laterDate = startDate;
                    startDate = endDate;
                    endDate = laterDate;
                }
                // These default selections match every row for this unit number. Maintenance mode
                // narrows maintenanceTble below, and document mode narrows docsTble.
                DataRow[] maintenanceTble = master_Maintenance.Select("Truck_Number = '" + ID__Num + "'");
                DataRow[] docsTble = master_SafetyDocuments.Select("OtherIDNumber = '" + ID__Num + "'");


                if (isMaintenance == "Yes")
                {
                    try
                    {
                        // Keeps this unit's rows for the current department within the inclusive
                        // range, sorted oldest first. Dates are compared in the form
                        // dateFormat_to_db returns. If the filter throws, the unfiltered selection
                        // from above is kept.
                        maintenanceTble = master_Maintenance.Select("Truck_Number = '" + ID__Num + "' AND Dept = '" + docDeptCode +
                        "' AND Date >= '" + BusinessLogic.formats.format.dateFormat_to_db(startDate) + "' AND Date <= '" + BusinessLogic.formats.format.dateFormat_to_db(endDate) + "'", "Date ASC");
                    }
                    catch { }
                }
                else
                {
                    // IDs are joined without quotes, e.g. {"12","15"} gives Doc_ID IN(12,15), so
                    // the filter works for IDs that read as numbers against Doc_ID.
                    string addOnWhere = "Doc_ID IN(" + string.Join(",", safetyDocumentsIDs.ToArray()) + ")";

                    docsTble = master_SafetyDocuments.Select("OtherIDNumber = '" + ID__Num + "' AND " + addOnWhere);

                }
                //reset paths
                string docPath = "";
                // Two cases return here with no PDF and no email: maintenance mode with no
                // matching rows, and any isMaintenance value other than "Yes" or "".
                if (isMaintenance == "Yes" && maintenanceTble.Count() > 0)
                {
                    // Stored PDFs for this department live in a subfolder named by the department
                    // code under doc_Destination.
                    docPath = frmELNEBEX.doc_Destination + "\\" + docDeptCode;
                }
                else if (isMaintenance == "")
                {
                    // Document rows name their file in Doc_Name, so the lookup column is switched
                    // before the files are appended.
                    docPath = frmELNEBEX.doc_Destination + "\\" + docDeptCode;
                    displayedDocField = "Doc_Name";
                }
                else
                {
                    return;
                }

                //Sort dateList mixed dates
                dateList.Sort();
                // Sorting puts the earlier date first whatever the entry order. Both dates are
                // then turned into display strings for the cover and subject; if formatting fails,
                // the previous string is kept.
                try { startDate = BusinessLogic.formats.format.dateFormat_to_display(dateList[0].ToString()); } catch { }
                try { endDate = BusinessLogic.formats.format.dateFormat_to_display(dateList[dateList.Count - 1].ToString()); } catch { }


                if (maintenanceTble.Count() > 0 || isMaintenance == "")
                {
                    // The address block reads Rows[0] directly. An empty Company table throws
                    // here, and the outer catch ends the method.
                    string cover_Address = master_Company.Rows[0]["CoName"].ToString() + "\n" + master_Company.Rows[0]["CoAddress"].ToString() + "\n" + master_Company.Rows[0]["CoCity"].ToString() + ", " +
                        master_Company.Rows[0]["CoState"].ToString() + " " + master_Company.Rows[0]["CoZip"].ToString() + "\nTelephone: " +
                        BusinessLogic.formats.format.phoneFormat(master_Company.Rows[0]["CoTelephone"].ToString()) + "\nMC# " + master_Company.Rows[0]["MC_Number"].ToString();


                    // Letter page with 10-point left and right margins, a 42-point top margin and
                    // a 35-point bottom margin.
                    using (iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 10, 10, 42, 35))
                    {

                        // The writer's stream creates or overwrites the cover sheet file. The
                        // document has to be opened before anything is added to it.
                        using (iTextSharp.text.pdf.PdfWriter output = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new System.IO.FileStream(coverSheet, System.IO.FileMode.Create)))
                        {
                            doc.Open();


                            // A logo file that exists but cannot be loaded as an image is deleted,
                            // so later packets skip it instead of failing the same way.
                            if (System.IO.File.Exists(frmELNEBEX.manageTrucksClientLogo))
                            {
                                try
                                {
                                    var clientLogo = iTextSharp.text.Image.GetInstance(frmELNEBEX.manageTrucksClientLogo);
                                    clientLogo.ScaleToFit(100f, 125f);
                                    doc.Add(clientLogo);
                                }
                                catch
                                {
                                    try
                                    {
                                        System.IO.File.Delete(frmELNEBEX.manageTrucksClientLogo);
                                    }
                                    catch { }
                                }
                            }

                            // Default cover text, used in maintenance mode. It shows the sorted
                            // display range, the unit number and the VIN, which is empty for
                            // drivers.
                            string auditIntro = "\n\n\n" + categoryIDNum + " Maintenance Records\n" + startDate + " - " + endDate + "\n\n" + categoryIDNum + "#  " + ID__Num + "\nVIN# " + truckVIN;
                            if (isMaintenance == "")
                            {
                                if (categoryIDNum == "Driver")
                                {
                                    // Document mode replaces the range with the unit's own start
                                    // and end dates from its master row, passed through isDate_.
                                    // These values overwrite startDate and endDate, but the email
                                    // subject does not use them in this mode.
                                    startDate = isDate_((master_Drivers.Select("DriverNumber = '" + ID__Num + "'")[0]["StartDate"].ToString())).ToString();
                                    endDate = isDate_((master_Drivers.Select("DriverNumber = '" + ID__Num + "'")[0]["EndDate"].ToString())).ToString();

                                    // The driver version leaves out the VIN line.
                                    auditIntro = "\n\n\n" + categoryIDNum + " Records\nFrom: " + startDate + " - " + endDate + "\n\n" + categoryIDNum + "#  " + ID__Num;
                                   
                                }
                                else if (categoryIDNum == "Truck")
                                {
                                    startDate = isDate_((master_Trucks.Select("TrNumber = '" + ID__Num + "'")[0]["TrStartDate"].ToString())).ToString();
                                    endDate = isDate_((master_Trucks.Select("TrNumber = '" + ID__Num + "'")[0]["TrEndDate"].ToString())).ToString();
                                    

                                    auditIntro = "\n\n\n" + categoryIDNum + " Records\nFrom: " + startDate + " - " + endDate + "\n\n" + categoryIDNum + "#  " + ID__Num + "\nVIN# " + truckVIN;
                                   
                                    
                                }
                                else if (categoryIDNum == "Trailer")
                                {
                                    startDate = isDate_((master_Trailers.Select("TrailNumber = '" + ID__Num + "'")[0]["TrailStartDate"].ToString())).ToString();
                                    endDate = isDate_((master_Trailers.Select("TrailNumber = '" + ID__Num + "'")[0]["TrailEndDate"].ToString())).ToString();


                                    auditIntro = "\n\n\n" + categoryIDNum + " Records\nFrom: " + startDate + " - " + endDate + "\n\n" + categoryIDNum + "#  " + ID__Num + "\nVIN# " + truckVIN;
                                    
                                }

                            }
                            
                            // A four-column table with one cell spanning all columns centres the
                            // intro text across the page width.
                            iTextSharp.text.pdf.PdfPTable tableCover1 = new iTextSharp.text.pdf.PdfPTable(4);
                            //intro message
                            iTextSharp.text.pdf.PdfPCell cellIntro = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(auditIntro, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 25, iTextSharp.text.Font.BOLDITALIC, iTextSharp.text.BaseColor.Black)));
                            cellIntro.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            cellIntro.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                             cellIntro.Colspan = 4; // either 1 if you need to insert one cell
                            cellIntro.HorizontalAlignment = 1; //0 = left, 1=centre, 2=right
                            tableCover1.AddCell(cellIntro);
                            doc.Add(tableCover1);
                            //company info
                            iTextSharp.text.pdf.PdfPTable tableCover2 = new iTextSharp.text.pdf.PdfPTable(4);
                            tableCover2.TotalWidth = 350f;
                            // The eight leading line breaks push the address text down from the
                            // point where the table is drawn.
                            iTextSharp.text.pdf.PdfPCell cellbearsAbove = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n\n\n\n\n\n\n" + cover_Address,
                                new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 11, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0))));
                            cellbearsAbove.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            cellbearsAbove.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            cellbearsAbove.Colspan = 4; // either 1 if you need to insert one cell
                            cellbearsAbove.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                            tableCover2.AddCell(cellbearsAbove);
                            // The address table is drawn at an absolute position (x 245, y 840
                            // from the page bottom) on the direct content. It is not added to the
                            // document flow, so it sits on the right side of the page and does not
                            // push the tables that follow downward.
                            tableCover2.WriteSelectedRows(0, -1, 245, 840, output.DirectContent);

                            // Only maintenance covers show the tire size and count found in the
                            // truck or trailer lookup.
                            if (isMaintenance == "Yes")
                            {
                                iTextSharp.text.pdf.PdfPTable tableCover3 = new iTextSharp.text.pdf.PdfPTable(4);
                                //Tire info
                                iTextSharp.text.pdf.PdfPCell creque = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\nTire Size: " + tireSize + "    Tire Count: " + tireCount + "\n\n",
                                    new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 15, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)));
                                creque.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                creque.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                creque.Colspan = 4; // either 1 if you need to insert one cell
                                creque.HorizontalAlignment = 1; //0 = left, 1=centre, 2=right
                                tableCover3.AddCell(creque);
                                
                                
                                doc.Add(tableCover3);
                                widthsWith2Cols = new float[] { 1f, 1f, 3f, 3f, 2f, 2f, 1f, 1f };
                            }
                            else if (isMaintenance == "")
                            {
                                // Document mode uses one column, so the width array must also have
                                // exactly one entry. PdfPTable.SetWidths rejects an array whose
                                // length differs from the column count.
                                fieldsToIncludeNum = safetyDocToInclude.Count;
                                widthsWith2Cols = new float[] { 1f};
                            }
                            
                            
                            //Create values table
                            iTextSharp.text.pdf.PdfPTable table1 = new iTextSharp.text.pdf.PdfPTable(fieldsToIncludeNum);
                            // LockedWidth makes the 600-point TotalWidth binding, instead of a
                            // percentage of the page width.
                            table1.TotalWidth = 600f;
                            
                            
                            table1.SetWidths(widthsWith2Cols);
                            table1.LockedWidth = true;

                            //Write to doc
                            if (isMaintenance == "Yes")
                            {
                                // cellCounter only detects the first included cell. This way the
                                // header row is written once, before the first record's values.
                                int cellCounter = 0;
                                foreach (DataRow row in maintenanceTble)
                                {

                                    //loop to read all columns in the returned table rows
                                    foreach (DataColumn col in master_Maintenance.Columns)
                                    {
                                        // Each row is walked over every column of the master table
                                        // and only listed columns are kept. The table starts a new
                                        // row after every eight cells, so each record fills one
                                        // row.
                                        string colValue = row[col.ColumnName].ToString();

                                        //Fields included only
                                        if (maintenanceFieldToInclude.Contains(col.ColumnName))
                                        {
                                            if (cellCounter == 0)
                                            {
                                                for (int headerCounter = 0; headerCounter < maintenanceFieldToInclude.Count; headerCounter++)
                                                {
                                                    iTextSharp.text.pdf.PdfPCell headerCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(maintenanceDisplayValues[headerCounter].Replace("\n", " "), new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White)));
                                                    headerCell.BackgroundColor = new iTextSharp.text.BaseColor(100, 100, 100);
                                                    headerCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                                    headerCell.Colspan = 1; // either 1 if you need to insert one cell
                                                    headerCell.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                                    table1.AddCell(headerCell);
                                                }
                                            }
                                            cellCounter++;


                                            //for dates
                                            if (col.ColumnName == "Date" || col.ColumnName == "Next_Service_Date")
                                            {
                                                // Both date columns pass through isDate_ before
                                                // display.
                                                colValue = isDate_(colValue).ToString();
                                            } //format money
                                            else if (col.ColumnName == "Amount_Paid")
                                            {
                                                // Amount_Paid is shown in the display money format.
                                                colValue = BusinessLogic.formats.format.moneyFormat_to_display(colValue);
                                            }

                                            iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(colValue,
                                            new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)));
                                            cell1.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                            cell1.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);
                                            cell1.Colspan = 1; // either 1 if you need to insert one cell
                                            cell1.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                            table1.AddCell(cell1);
                                        }
                                    }


                                }
                            }
                            else if (isMaintenance == "")
                            {
                                // Same pattern as the maintenance branch, driven by
                                // safetyDocToInclude.
                                int cellCounter = 0;
                                foreach (DataRow row in docsTble)
                                {
                                    //loop to read all columns in the returned table rows
                                    foreach (DataColumn col in master_SafetyDocuments.Columns)
                                    {
                                        // Only Doc_Title passes the filter below, so each selected
                                        // document adds one cell and forms a one-cell row.
                                        string colValue = row[col.ColumnName].ToString();

                                        //Fields included only
                                        if (safetyDocToInclude.Contains(col.ColumnName))
                                        {
                                            if (cellCounter == 0)
                                            {
                                                for (int headerCounter = 0; headerCounter < safetyDocToInclude.Count; headerCounter++)
                                                {
                                                    iTextSharp.text.pdf.PdfPCell headerCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(safetyDocToInclude2[headerCounter].Replace("\n", " "), new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White)));
                                                    headerCell.BackgroundColor = new iTextSharp.text.BaseColor(100, 100, 100);
                                                    headerCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                                    headerCell.Colspan = 1; // either 1 if you need to insert one cell
                                                    headerCell.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                                    table1.AddCell(headerCell);
                                                }
                                            }
                                            cellCounter++;


                                            //for dates
                                            if (col.ColumnName == "Date" || col.ColumnName == "Next_Service_Date")
                                            {
                                                colValue = isDate_(colValue).ToString();
                                            } //format money
                                            else if (col.ColumnName == "Amount_Paid")
                                            {
                                                colValue = BusinessLogic.formats.format.moneyFormat_to_display(colValue);
                                            }

                                            iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(colValue,
                                            new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 8, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)));
                                            cell1.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                            cell1.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);
                                            cell1.Colspan = 1; // either 1 if you need to insert one cell
                                            cell1.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                            table1.AddCell(cell1);
                                        }
                                    }


                                }
                            }

                            


                            // The values table is added after the intro, address and tire parts.
                            // With no selected rows it carries no cells.
                            doc.Add(table1);

                            // Closing finishes the cover sheet file before PdfReader opens it for
                            // the combined packet.
                            doc.Close();
                        }
                    }
                    //To include document and edit existing document

                    safetyOnlyPDF = System.IO.Path.Combine(frmELNEBEX.docsRoot, "1" + DateTime.Now.Ticks.ToString() + " " + ((isMaintenance == "Yes") ? "Maintenance " : "") + categoryIDNum + " " + ID__Num + ".pdf");
                    using (System.IO.FileStream destinationFS = new System.IO.FileStream(safetyOnlyPDF, System.IO.FileMode.Create))
                    {
                        // The A4 size only frames the PdfCopy document; imported pages keep their
                        // own sizes.
                        using (iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4))
                        {
                            using (iTextSharp.text.pdf.PdfCopy pdfOutputFinal = new iTextSharp.text.pdf.PdfCopy(document, destinationFS))
                            {
                                document.Open();
                                // The cover sheet is imported first, so the packet opens with the
                                // summary before the stored files.
                                pdfOutputFinal.AddDocument(new iTextSharp.text.pdf.PdfReader(coverSheet));



                                if (isMaintenance == "Yes")
                                {

                                    foreach (DataRow maintRow in maintenanceTble)
                                    {
                                        // Only the file-name part of the stored value is kept and
                                        // joined to docPath, so any folder recorded in the row is
                                        // ignored.
                                        string pdfFile = docPath + "\\" + (new System.IO.FileInfo(maintRow[displayedDocField].ToString()).Name);

                                        if (!System.IO.File.Exists(pdfFile))
                                        {
                                            // A missing file is requested by constructing
                                            // ftp_Download_Doc with the file name and department
                                            // code. The add below then reads from docPath.
                                            new BusinessLogic.files_ftp.ftp_Download_Doc((new System.IO.FileInfo(pdfFile).Name), docDeptCode);
                                          
                                        }
                                        
                                        try
                                        {
                                            // If the file cannot be read as a PDF, the catch
                                            // deletes it, downloads it again and adds it once
                                            // more. A second failure leaves it out of the packet
                                            // with no message.
                                            pdfOutputFinal.AddDocument(new iTextSharp.text.pdf.PdfReader(pdfFile));
                                        }
                                        catch { try { System.IO.File.Delete(pdfFile); } catch { }

                                            try
                                            {
                                                new BusinessLogic.files_ftp.ftp_Download_Doc((new System.IO.FileInfo(pdfFile).Name), docDeptCode);
                                            }
                                            catch { }

                                            try
                                            {
                                                pdfOutputFinal.AddDocument(new iTextSharp.text.pdf.PdfReader(pdfFile));
                                            }
                                            catch { }
                                        }

                                    }
                                }
                                else if (isMaintenance == "")
                                {
                                    foreach (DataRow docRow in docsTble)
                                    {
                                       // Document rows follow the same path built from Doc_Name,
                                       // with the same download and single retry.
                                       string pdfFile = docPath + "\\" + (new System.IO.FileInfo(docRow[displayedDocField].ToString()).Name);

                                        if (!System.IO.File.Exists(pdfFile))
                                        {
                                            new BusinessLogic.files_ftp.ftp_Download_Doc((new System.IO.FileInfo(pdfFile).Name), docDeptCode);

                                        }

                                        try
                                        {
                                            // A failed read leads to delete, re-download and one
                                            // retry. A document that still fails is left out
                                            // quietly.
                                            pdfOutputFinal.AddDocument(new iTextSharp.text.pdf.PdfReader(pdfFile));
                                        }
                                        catch { try { System.IO.File.Delete(pdfFile); } catch { }

                                            try
                                            {
                                                new BusinessLogic.files_ftp.ftp_Download_Doc((new System.IO.FileInfo(pdfFile).Name), docDeptCode);
                                            }
                                            catch { }

                                            try
                                            {
                                                pdfOutputFinal.AddDocument(new iTextSharp.text.pdf.PdfReader(pdfFile));
                                            }
                                            catch { }
                                        }
                                    }
                                }

                                if (document != null)
                                {
                                    // Closing the document completes the combined PDF before its
                                    // path is used below.
                                    document.Close();
                                }
                            }
                        }
                    }

                    // safetyAttachment is the form-level path used for the email attachment and
                    // the viewer.
                    safetyAttachment = safetyOnlyPDF;

                }



                if (String.IsNullOrWhiteSpace(driverNumForEmail))
                {
                    // Without a driver email, this prompt text goes into the recipient list
                    // instead of an address.
                    driverNumForEmail = "Enter a valid email address here";
                }

                if (String.IsNullOrWhiteSpace(safetyEmailSubject))
                {
                    // Maintenance mode gives "<start> - <end> Maintenance Record: Truck", and
                    // document mode gives "Documents On File: Trailer". The email call then
                    // appends " Number " and the ID, e.g. "Documents On File: Trailer Number T12".
                    safetyEmailSubject = (isMaintenance == "Yes" ? BusinessLogic.formats.format.dateFormat_to_display(startDate) + " - " + BusinessLogic.formats.format.dateFormat_to_display(endDate) + " Maintenance Record: " : "Documents On File: ")
                        + deptCategoryAffected.Trim(new[] { 's' });
                }

                try
                {
                    // multipleMaintenanceFiles is cleared at the start of this method and nothing
                    // here adds to it, so here the single combined PDF is what gets attached. Any
                    // error from the email call is ignored.
                    new BusinessLogic.emailThru_Outlook(coEmail, new List<string>() { driverNumForEmail }, new List<string>(),
                        new List<string>(), safetyEmailSubject + " Number " + ID__Num, "\n\nThank you\n\n" + coName, true, (multipleMaintenanceFiles.Count > 1) ? multipleMaintenanceFiles : new List<string>() { safetyAttachment }, "", "Display");
                }
                catch { }

                //view Maintenance Combined Report
                if (System.IO.File.Exists(safetyAttachment))
                {
                    // Opens the combined packet in the viewer only when the file was actually
                    // written.
                    BusinessLogic.formats.ManageDocuments.docViewerNewDoc(safetyAttachment, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "Yes", "No", false, false);
                }

            }
            catch (Exception ex)
            {
                // Any error ends the method quietly. The message is only stored in a local
                // variable and is not shown.
                string err = ex.Message;
            }
            finally {
                // An empty title and text clear the processing indicator that was started before
                // the try block.
                BusinessLogic.messages.showAlert.getProcessingCounter("", "");
                
            }
        }

        /// <summary>
        /// Writes a cover PDF to _coverSheet and returns what ManageDocuments.combineDocuments
        /// gives for that cover plus the load documents in dtLoadDocs. headersValues, entryValues,
        /// widthsValues and tblNameValues are parallel lists: index i holds one section's column
        /// labels, rows, column widths and title. Each row is one string of cells separated by '|'.
        /// </summary>
        private string scheduleFile(string startDate, string endDate, string _coverSheet, System.Data.DataTable dtLoadDocs, string intro_, List<List<string>> headersValues, List<List<string>> entryValues, List<float[]> widthsValues, List<string> tblNameValues)
        {
            try
            {

                // Same Letter page and margins as the maintenance cover sheet.
                using (iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 10, 10, 42, 35))
                {

                    // The stream creates or overwrites _coverSheet, and the document is opened
                    // before anything is added.
                    using (iTextSharp.text.pdf.PdfWriter output = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new System.IO.FileStream(_coverSheet, System.IO.FileMode.Create)))
                    {
                        doc.Open();

                        //add logo if
                        if (System.IO.File.Exists(frmELNEBEX.manageTrucksClientLogo))
                        {
                            try
                            {
                                // As in the other cover, a logo that fails to load is deleted so
                                // later covers skip it.
                                var clientLogo = iTextSharp.text.Image.GetInstance(frmELNEBEX.manageTrucksClientLogo);
                                clientLogo.ScaleToFit(100f, 125f);
                                doc.Add(clientLogo);
                            }
                            catch
                            {
                                try
                                {
                                    System.IO.File.Delete(frmELNEBEX.manageTrucksClientLogo);
                                }
                                catch { }
                            }
                        }

                        //table Intro
                        iTextSharp.text.pdf.PdfPTable tableIntro = new iTextSharp.text.pdf.PdfPTable(4);
                        // The intro text is 15-point bold italic, centred across a four-column
                        // table with 3 points of space after it.
                        iTextSharp.text.pdf.PdfPCell introDetailsCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(intro_,
                            new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 15, iTextSharp.text.Font.BOLDITALIC, iTextSharp.text.BaseColor.Black)));
                        introDetailsCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        introDetailsCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                        introDetailsCell.Colspan = 4; // either 1 if you need to insert one cell
                        introDetailsCell.HorizontalAlignment = 1; //0 = left, 1=centre, 2=right
                        tableIntro.AddCell(introDetailsCell);
                        tableIntro.SpacingAfter = 3;

                        doc.Add(tableIntro);

                        // headerCounter is the section index, and it is used to read all four
                        // parallel lists.
                        for (int headerCounter = 0; headerCounter < entryValues.Count; headerCounter++)
                        {
                            // The rows of this section; each string becomes one table row.
                            List<string> innerEntry = entryValues[headerCounter];
                            int rows = 0;
                            foreach (string rowEntry in innerEntry)
                            {

                                //table Intro
                                if (rows == 0)
                                {
                                    // Before a section's first row, a full-width grey title bar
                                    // holding tblNameValues[i] is added to the document.
                                    tableIntro = new iTextSharp.text.pdf.PdfPTable(1);
                                    tableIntro.TotalWidth = 600f;
                                    tableIntro.SpacingBefore = 3;
                                    introDetailsCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(tblNameValues[headerCounter],
                                        new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White)));
                                    introDetailsCell.BackgroundColor = new iTextSharp.text.BaseColor(100, 100, 100);
                                    introDetailsCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                    introDetailsCell.Colspan = 1; // either 1 if you need to insert one cell
                                    introDetailsCell.HorizontalAlignment = 1; //0 = left, 1=centre, 2=right
                                    tableIntro.AddCell(introDetailsCell);

                                    doc.Add(tableIntro);

                                    //for each page set column widths
                                    tableIntro = new iTextSharp.text.pdf.PdfPTable(headersValues[headerCounter].Count);
                                    tableIntro.TotalWidth = 600f;
                                    // widthsValues[i] must have as many entries as
                                    // headersValues[i]. SetWidths rejects a mismatch, and the
                                    // outer catch then ends the cover early.
                                    tableIntro.SetWidths(widthsValues[headerCounter]);
                                    tableIntro.LockedWidth = true;
                                    tableIntro.SpacingAfter = 3;


                                   
                                        // Header cells are grey with white text, one per label, in
                                        // list order.
                                        for (int headerSubCounter = 0; headerSubCounter < headersValues[headerCounter].Count; headerSubCounter++)
                                        {
                                            introDetailsCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headersValues[headerCounter][headerSubCounter],
                                                new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 10, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White)));
                                            introDetailsCell.BackgroundColor = new iTextSharp.text.BaseColor(100, 100, 100);
                                            introDetailsCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                            introDetailsCell.Colspan = 1; // either 1 if you need to insert one cell
                                            introDetailsCell.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                            tableIntro.AddCell(introDetailsCell);
                                        }


                                   
                                }
                                // Counting rows makes the title bar and header row appear only
                                // once per section.
                                rows++;
                                //for each resultset
                                foreach (string cells in rowEntry.Split(new[] { '|' }).ToList())
                                {
                                    introDetailsCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(cells,
                                    new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 10, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)));
                                    introDetailsCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                    introDetailsCell.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);
                                    introDetailsCell.Colspan = 1; // either 1 if you need to insert one cell
                                    introDetailsCell.HorizontalAlignment = 2; //0 = left, 1=centre, 2=right
                                    tableIntro.AddCell(introDetailsCell);
                                  
                                }
                            }

                            // The section table is added once all its rows have been added.
                            doc.Add(tableIntro);
                        }

                        // Closing finishes the cover file before combineDocuments reads it.
                        doc.Close();
                    }
                }
            }
            catch { }


            List<string> DocPdfPath = new List<string>();
            // The cover path is listed first even if writing it failed, because errors above are
            // swallowed.
            DocPdfPath.Add(_coverSheet);

            foreach (System.Data.DataRow dr in dtLoadDocs.AsEnumerable())
            {
                // Each load document is expected at doc_Destination\Doc_Dept\Doc_Name.
                string docPath = frmELNEBEX.doc_Destination + "\\" + dr["Doc_Dept"].ToString() + "\\" + dr["Doc_Name"].ToString();

                if (!System.IO.File.Exists(docPath))
                {
                    // A document not present locally is requested by name and department.
                    new BusinessLogic.files_ftp.ftp_Download_Doc((dr["Doc_Name"].ToString()), dr["Doc_Dept"].ToString());
                    
                }

                // The file is checked again after the download, so only files now present are
                // combined; a document that is still missing is left out.
                if (System.IO.File.Exists(docPath))
                {
                    DocPdfPath.Add(docPath);
                }
            }

            // The cover sheet comes first, then the load documents in the DataTable's row order.
            return BusinessLogic.formats.ManageDocuments.combineDocuments(DocPdfPath);
        }
    }
}

/*
 * Turns clocking and absence data into landscape A4 PDF reports, and handles the button, search
 * and grid events of the terminal, employee, attendance, absence and settings tabs. The absence
 * and in-out report bodies are filled into HTML templates under
 * ApplicationConstants.RootPath\documents. Each Create...Pdf method then adds the shared page
 * header and footer templates and has HiQPdf render everything to a file. Tab handlers read and
 * replace the form's shared collections (the grid's current list and its Backup copy), call the
 * repositories, and reload the grids after an add, edit or delete. SaveCsvFile and SavePdfFile
 * hold the common flow: a record-count check, the save dialog, the supplied writer, then a success
 * message.
 */
using HiQPdf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;
using TimeKeeperSystem.DataModels.Utility;
using TimeKeeperSystem.Extentions;
using TimeKeeperSystem.Helpers;
using TimeKeeperSystem.Master;
using TimeKeeperSystem.Transaction;

namespace TimeKeeperSystem
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Renders the attendance list to a PDF at pFilePath. The body comes from
        /// CreateBodyforRawClockingPdf, and the header and footer come from the shared page
        /// templates. An existing file at the path is overwritten by File.Create.
        /// </summary>
        public void CreateRawClockingPdf(string pFilePath, ObservableCollection<RawClockingModel> pCollectionOfRawClockingModel, string pFileHeader)
        {
            // The body is built before any converter setup, so a missing body template fails
            // before the header and footer files are read.
            string bodyHtml = this.CreateBodyforRawClockingPdf(pCollectionOfRawClockingModel, pFileHeader);
            HtmlToPdf htmlToPdfConverter = new HtmlToPdf();
            htmlToPdfConverter.SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER";

            // With FitPageWidth off, the body keeps its HTML width instead of being scaled to the
            // A4 landscape page.
            htmlToPdfConverter.Document.FitPageWidth = false;
            htmlToPdfConverter.Document.PageSize = PdfPageSize.A4;
            htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Landscape;


            string headerHtml;
            String footerHtml = string.Empty;
            // The header template is read from disk on every call, so edits to the file show up in
            // the next report without a restart.
            string headerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Header.html";
            using (StreamReader sr = new StreamReader(headerFilePath))
            {
                headerHtml = sr.ReadToEnd();
            }
            // The logo is referenced by a local file path, and the header is laid out with an
            // empty base URL, so the image must exist under RootPath\documents.
            headerHtml = headerHtml.Replace("XXXSRCLOGOXXX", ApplicationConstants.RootPath + "\\documents\\biglogowhite.png");
            headerHtml = headerHtml.Replace("xxxSYSTEMNAMExxx", "Belvolio Time Keeper");
            headerHtml = headerHtml.Replace("xxxREPORTNAMExxx", "In Out Report");
            // pFileHeader is placed both here and, for some reports, in the body template, so the
            // same text can appear twice on a page.
            headerHtml = headerHtml.Replace("xxxREPORTDETAILSxxx", pFileHeader);

            htmlToPdfConverter.Document.Header.Enabled = true;
            // Header height is 100 and footer height 62, both in HiQPdf's page units. These
            // heights are reserved on every page, which shrinks the body area.
            htmlToPdfConverter.Document.Header.Height = 100;

            PdfHtml htmlHeader = new PdfHtml(headerHtml, String.Empty);
            htmlHeader.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Header.Layout(htmlHeader);


            string footerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Footer.html";
            using (StreamReader sr = new StreamReader(footerFilePath))
            {
                footerHtml = sr.ReadToEnd();
            }
            // The generation time is taken once here, so every page footer shows the same minute
            // in dd/MM/yyyy HH:mm form, e.g. 05/03/2024 14:07.
            footerHtml = footerHtml.Replace("xxxGENERATEDONxxx", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));

            htmlToPdfConverter.Document.Footer.Enabled = true;
            htmlToPdfConverter.Document.Footer.Height = 62;
            // The footer HTML is placed at x 0, y 5 inside the footer area, leaving a 5-unit gap
            // above it.
            PdfHtml htmlFooter = new PdfHtml(0, 5, footerHtml, null);
            htmlFooter.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Footer.Layout(htmlFooter);

            // The whole PDF is rendered into memory first, and only then written out, so the file
            // is created only if conversion succeeds.
            byte[] pdfBuffer = htmlToPdfConverter.ConvertHtmlToMemory(bodyHtml, String.Empty);
            using (Stream fileStream = File.Create(pFilePath))
            {
                fileStream.Write(pdfBuffer, 0, pdfBuffer.Length);
            }

        }
        /// <summary>
        /// Builds the absence table HTML from the absence template. Rows are grouped by employee,
        /// and background colors alternate per group, not per row, so all absences of one employee
        /// share a color. With three groups, the colors run white, grey, white. Group and row order
        /// are kept exactly as passed in.
        /// </summary>
        public string CreateBodyforAbsencePdf(List<IGrouping<int, AbsenceModel>> pCollectionOfAbsenceModel, string pFileHeader)
        {
            var bodyHtml = string.Empty;

            var landscapeFilePath = ApplicationConstants.RootPath + "\\documents\\Absence List Template.html";
            using (StreamReader sr = new StreamReader(landscapeFilePath))
            {
                bodyHtml = sr.ReadToEnd();
            }
            // The placeholder has four trailing x characters; it must match the template text
            // exactly or the header stays unreplaced.
            bodyHtml = bodyHtml.Replace("xxxFILE_HEADERxxxx", pFileHeader);
            var tableHtml = string.Empty;

            string cell1BgColor = "#D3D3D3";
            string cell2BgColor = "#FFFFFF";

            // rowCount counts groups, not rows. It starts at 0, so the first group is white.
            var rowCount = 0;

            string cellColor = "#D3D3D3";
            foreach (var model in pCollectionOfAbsenceModel)
            {
                if (rowCount % 2 == 0)
                {
                    cellColor = cell2BgColor;
                }
                else
                {
                    cellColor = cell1BgColor;
                }
                // Every absence in the group becomes one row of six header-styled cells, in the
                // order of the template's columns.
                foreach (var absentModel in model.ToList())
                {
                    string rowTableHtml = string.Empty;
                    rowTableHtml = rowTableHtml + "<tr style='background-color:" + cellColor + "'>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.Name + "</th>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.FromDateString + "</th>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.ToDateString + "</th>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.FromTimeString + "</th>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.ToTimeString + "</th>";
                    rowTableHtml = rowTableHtml + "<th>" + absentModel.AbsenceName + "</th>";
                    rowTableHtml += "</tr>";
                    tableHtml += rowTableHtml;
                }
                rowCount++;
            }

            // If the collection is empty, the placeholder is replaced with an empty string and the
            // template renders with no rows.
            bodyHtml = bodyHtml.Replace("xxxLANDSCAPE_ROWSxxxx", tableHtml);
            return bodyHtml;
        }
        public void CreateAbsencePdf(string pFilePath, List<IGrouping<int, AbsenceModel>> pCollectionOfAbsenceModel, string pFileHeader)
        {
            string bodyHtml = this.CreateBodyforAbsencePdf(pCollectionOfAbsenceModel, pFileHeader);
            HtmlToPdf htmlToPdfConverter = new HtmlToPdf();
            htmlToPdfConverter.SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER";

            htmlToPdfConverter.Document.FitPageWidth = false;
            htmlToPdfConverter.Document.PageSize = PdfPageSize.A4;
            htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Landscape;


            string headerHtml;
            String footerHtml = string.Empty;
            string headerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Header.html";
            using (StreamReader sr = new StreamReader(headerFilePath))
            {
                headerHtml = sr.ReadToEnd();
            }
            headerHtml = headerHtml.Replace("XXXSRCLOGOXXX", ApplicationConstants.RootPath + "\\documents\\biglogowhite.png");
            headerHtml = headerHtml.Replace("xxxSYSTEMNAMExxx", "Belvolio Time Keeper");
            headerHtml = headerHtml.Replace("xxxREPORTNAMExxx", "Absence Report");
            headerHtml = headerHtml.Replace("xxxREPORTDETAILSxxx", pFileHeader);

            htmlToPdfConverter.Document.Header.Enabled = true;
            htmlToPdfConverter.Document.Header.Height = 100;

            PdfHtml htmlHeader = new PdfHtml(headerHtml, String.Empty);
            htmlHeader.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Header.Layout(htmlHeader);


            string footerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Footer.html";
            using (StreamReader sr = new StreamReader(footerFilePath))
            {
                footerHtml = sr.ReadToEnd();
            }
            footerHtml = footerHtml.Replace("xxxGENERATEDONxxx", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));

            htmlToPdfConverter.Document.Footer.Enabled = true;
            htmlToPdfConverter.Document.Footer.Height = 62;
            PdfHtml htmlFooter = new PdfHtml(0, 5, footerHtml, null);
            htmlFooter.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Footer.Layout(htmlFooter);

            byte[] pdfBuffer = htmlToPdfConverter.ConvertHtmlToMemory(bodyHtml, String.Empty);
            using (Stream fileStream = File.Create(pFilePath))
            {
                fileStream.Write(pdfBuffer, 0, pdfBuffer.Length);
            }
        }
        /// <summary>
        /// Builds the in-out report body. Clockings are grouped by employee and then by date; each
        /// day becomes one ClockReport row with up to three in/out pairs. Daily totals and running
        /// per-employee totals are computed next, and finally the HTML rows are emitted. The file
        /// header is not used in this body, only in the page header.
        /// </summary>
        public string CreateBodyforInOutReportPdf(ObservableCollection<RawClockingModel> pCollectionOfRawClockingModel)
        {
            var bodyHtml = string.Empty;

            var landscapeFilePath = ApplicationConstants.RootPath + "\\documents\\InOut Report Template.html";
            using (StreamReader sr = new StreamReader(landscapeFilePath))
            {
                bodyHtml = sr.ReadToEnd();
            }
            var tableHtml = string.Empty;

            List<ClockReport> collectionReport = new List<ClockReport>();

            ClockReport objReportModel = null;
            // GroupBy keeps keys in the order they first appear. All days of one employee
            // therefore stay next to each other in collectionReport, which the running-total loop
            // below relies on.
            var groupOfEmployees = pCollectionOfRawClockingModel.GroupBy(i => i.EmployeeClockID).ToList();
            foreach (var collection in groupOfEmployees)
            {
                string clockId = collection.Key;
                var collectionByEmployee = collection.ToList();
                var groupOfClockings = collectionByEmployee.GroupBy(i => i.ClockDate).ToList();
                foreach (var collectionPerDay in groupOfClockings)
                {
                    // The group key is the raw ClockDate, and only its display is normalised to
                    // dd/MM/yyyy. Two keys that convert to the same date still produce two rows.
                    var clockDate = Convert.ToDateTime(collectionPerDay.Key).ToString("dd/MM/yyyy");

                    objReportModel = new ClockReport();
                    objReportModel.ClockDate = clockDate;
                    objReportModel.EmployeeClockID = clockId;
                    // The name is taken from the employee's first clocking, so every day row of
                    // that employee shows the same name.
                    objReportModel.EmployeeName = collection.ToList()[0].Name;
                    // Clockings of a day are paired in Id order, not by ClockTime, so the
                    // insertion order in the database decides which is an in and which is an out.
                    var collectionClockingsPerDay = collectionPerDay.ToList().OrderBy(i => i.Id).ToList();
                    var Counter = 1;
                    // Odd positions fill In1, In2, In3 and even positions fill Out1, Out2, Out3.
                    // Example: clockings at 08:00, 12:00, 12:30, 17:00 give In1 08:00, Out1 12:00,
                    // In2 12:30, Out2 17:00. From the seventh clocking onward every slot is taken,
                    // so those clockings are not shown or counted.
                    foreach (var model in collectionClockingsPerDay)
                    {
                        if (Counter % 2 == 0)
                        {
                            // An unset slot holds default(DateTime), which equals
                            // DateTime.MinValue, so "<= MinValue" means the slot is still empty.
                            if (objReportModel.Out1 <= DateTime.MinValue)
                            {
                                objReportModel.Out1 = Convert.ToDateTime(model.ClockTime);
                            }
                            else if (objReportModel.Out2 <= DateTime.MinValue)
                            {
                                objReportModel.Out2 = Convert.ToDateTime(model.ClockTime);
                            }
                            else if (objReportModel.Out3 <= DateTime.MinValue)
                            {
                                objReportModel.Out3 = Convert.ToDateTime(model.ClockTime);
                            }
                        }
                        else
                        {
                            if (objReportModel.In1 <= DateTime.MinValue)
                            {
                                objReportModel.In1 = Convert.ToDateTime(model.ClockTime);
                            }
                            else if (objReportModel.In2 <= DateTime.MinValue)
                            {
                                objReportModel.In2 = Convert.ToDateTime(model.ClockTime);
                            }
                            else if (objReportModel.In3 <= DateTime.MinValue)
                            {
                                objReportModel.In3 = Convert.ToDateTime(model.ClockTime);
                            }
                        }
                        Counter++;
                    }
                    collectionReport.Add(objReportModel);
                }
            }

            // TotalPayPeriodSpan is the running total for the current employee, and totalCounter
            // holds that employee's clock id. It starts empty, so the first row goes down the
            // accumulate branch.
            TimeSpan TotalPayPeriodSpan = new TimeSpan();

            var totalCounter = "";

            foreach (var model in collectionReport)
            {
                TimeSpan In1Out1Span = new TimeSpan();
                TimeSpan In2Out2Span = new TimeSpan();
                TimeSpan In3Out3Span = new TimeSpan();
                // A pair counts only when both ends are set. A day with an odd number of clockings
                // leaves its last in unmatched, and that in adds nothing.
                if (model.In1 > DateTime.MinValue && model.Out1 > DateTime.MinValue)
                {
                    In1Out1Span = model.Out1 - model.In1;
                }
                if (model.In2 > DateTime.MinValue && model.Out2 > DateTime.MinValue)
                {
                    In2Out2Span = model.Out2 - model.In2;
                }
                if (model.In3 > DateTime.MinValue && model.Out3 > DateTime.MinValue)
                {
                    In3Out3Span = model.Out3 - model.In3;
                }
                // Example: 08:00-12:00 plus 12:30-17:00 gives 8h30m, which shows as "8:30" and
                // "8.50".
                var spanOfTotalDay = In1Out1Span + In2Out2Span + In3Out3Span;
                model.TotalDay = GetSpanFormat(spanOfTotalDay);
                model.TotalDayDecimal = TimeSpanToDecMinString(spanOfTotalDay);

                // While the clock id is unchanged the day is added to the running total. When it
                // changes, the total restarts from this day. Each row's PeriodTotal is therefore
                // the employee's cumulative total up to and including that day.
                if (totalCounter == "" || totalCounter == model.EmployeeClockID)
                {
                    totalCounter = model.EmployeeClockID;
                    TotalPayPeriodSpan = TotalPayPeriodSpan + spanOfTotalDay;
                    model.PeriodTotal = GetSpanFormat(TotalPayPeriodSpan);
                    model.PeriodTotalDecimal = TimeSpanToDecMinString(TotalPayPeriodSpan);
                }
                else
                {
                    TotalPayPeriodSpan = new TimeSpan();
                    totalCounter = model.EmployeeClockID;
                    TotalPayPeriodSpan = TotalPayPeriodSpan + spanOfTotalDay;
                    model.PeriodTotal = GetSpanFormat(TotalPayPeriodSpan);
                    model.PeriodTotalDecimal = TimeSpanToDecMinString(TotalPayPeriodSpan);

                }
            }

            string cell1BgColor = "#D3D3D3";
            string cell2BgColor = "#FFFFFF";

            // Starts at 1 with grey as the color, so the first employee is grey and the next is
            // white. The switch is keyed on EmployeeName, not the clock id.
            var rowCount = 1;
            string employeeName = "";
            string cellColor = "#D3D3D3";

            foreach (var model in collectionReport)
            {
                string rowTableHtml = string.Empty;

                if (!String.IsNullOrEmpty(employeeName) && employeeName != model.EmployeeName)
                {

                    rowCount++;

                    if (rowCount % 2 == 0)
                    {
                        cellColor = cell2BgColor;
                    }
                    else
                    {
                        cellColor = cell1BgColor;
                    }
                }

                rowTableHtml = rowTableHtml + "<tr style='background-color:" + cellColor + "'>";
                rowTableHtml = rowTableHtml + "<td>" + model.EmployeeName + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.ClockDate + "</td>";
                // An unset slot is DateTime.MinValue and prints as "00:00", so empty pairs show
                // zeros rather than blanks.
                rowTableHtml = rowTableHtml + "<td>" + model.In1.ToString("HH:mm") + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.Out1.ToString("HH:mm") + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.In2.ToString("HH:mm") + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.Out2.ToString("HH:mm") + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.In3.ToString("HH:mm") + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.Out3.ToString("HH:mm") + "</td>";
                // Only the hh:mm totals go into the table. The decimal values computed above are
                // not written here.
                rowTableHtml = rowTableHtml + "<td>" + model.TotalDay + "</td>";
                rowTableHtml = rowTableHtml + "<td>" + model.PeriodTotal + "</td>";
                rowTableHtml = rowTableHtml + "</tr>";
                tableHtml += rowTableHtml;

                employeeName = model.EmployeeName;
            }
            bodyHtml = bodyHtml.Replace("xxxLANDSCAPE_ROWSxxxx", tableHtml);

            return bodyHtml;
        }
        /// <summary>
        /// Prints whole hours followed by two-digit minutes, so spans over a day keep counting
        /// hours. For example, 26h30m gives TotalHours 26.5, truncated to 26, which prints as
        /// "26:30".
        /// </summary>
        public string GetSpanFormat(TimeSpan t)
        {
            return string.Format("{0}:{1:mm}", (int)t.TotalHours, t);
        }
        /// <summary>
        /// Returns the span as decimal hours using the "N" number format of the current culture.
        /// For example, 7h30m gives "7.50" in cultures with a dot separator and two decimals. A
        /// negative span is made positive, formatted, and then prefixed with "-", so -1h15m gives
        /// "-1.25".
        /// </summary>
        public string TimeSpanToDecMinString(TimeSpan tspan)
        {
            double decHours = tspan.TotalHours;
            bool isNegative;
            TimeSpan newTspan;
            if (decHours < 0)
            {
                isNegative = true;
                newTspan = TimeSpan.FromHours(decHours * -1);
            }
            else
            {
                isNegative = false;
                newTspan = TimeSpan.FromHours(decHours);
            }

            if (isNegative)
            {
                return "-" + Convert.ToDecimal(newTspan.TotalHours).ToString("N");
            }
            else
            {
                return Convert.ToDecimal(newTspan.TotalHours).ToString("N");
            }
        }
        /// <summary>
        /// Same rendering flow as the other two PDF writers, with the in-out body and report name.
        /// The date-range text goes only into the page header.
        /// </summary>
        public void CreateInOutReportPdf(string pFilePath, ObservableCollection<RawClockingModel> pCollectionOfRawClockingModel, string pFileHeader)
        {
            string bodyHtml = this.CreateBodyforInOutReportPdf(pCollectionOfRawClockingModel);
            HtmlToPdf htmlToPdfConverter = new HtmlToPdf();
            htmlToPdfConverter.SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER";

            htmlToPdfConverter.Document.FitPageWidth = false;
            htmlToPdfConverter.Document.PageSize = PdfPageSize.A4;
            htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Landscape;


            string headerHtml;
            String footerHtml = string.Empty;
            string headerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Header.html";
            using (StreamReader sr = new StreamReader(headerFilePath))
            {
                headerHtml = sr.ReadToEnd();
            }
            headerHtml = headerHtml.Replace("XXXSRCLOGOXXX", ApplicationConstants.RootPath + "\\documents\\biglogowhite.png");
            headerHtml = headerHtml.Replace("xxxSYSTEMNAMExxx", "Belvolio Time Keeper");
            headerHtml = headerHtml.Replace("xxxREPORTNAMExxx", "In Out Report");
            headerHtml = headerHtml.Replace("xxxREPORTDETAILSxxx", pFileHeader);

            htmlToPdfConverter.Document.Header.Enabled = true;
            htmlToPdfConverter.Document.Header.Height = 100;

            PdfHtml htmlHeader = new PdfHtml(headerHtml, String.Empty);
            htmlHeader.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Header.Layout(htmlHeader);


            string footerFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Footer.html";
            using (StreamReader sr = new StreamReader(footerFilePath))
            {
                footerHtml = sr.ReadToEnd();
            }
            footerHtml = footerHtml.Replace("xxxGENERATEDONxxx", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));

            htmlToPdfConverter.Document.Footer.Enabled = true;
            htmlToPdfConverter.Document.Footer.Height = 62;
            PdfHtml htmlFooter = new PdfHtml(0, 5, footerHtml, null);
            htmlFooter.ForceFitDestWidth = true;
            htmlToPdfConverter.Document.Footer.Layout(htmlFooter);

            byte[] pdfBuffer = htmlToPdfConverter.ConvertHtmlToMemory(bodyHtml, String.Empty);
            using (Stream fileStream = File.Create(pFilePath))
            {
                fileStream.Write(pdfBuffer, 0, pdfBuffer.Length);
            }
        }

        /// <summary>
        ///  
        /// Employee Grid related code goes here
        /// 
        /// </summary>
        private void CalculateTotalPagesForEmployee()
        {
            // Ceiling division: the total pages are counted up for a final partial page. For
            // example, 45 employees at a page size of 20 give 2 full pages plus 1, so 3.
            // PageSizeEmployee must be nonzero, or the division throws. Zero records give 0 pages.
            var totalEmployeeCount = employeeRepository.GetAllEmployeeCount();
            TotalPageEmployee = totalEmployeeCount / PageSizeEmployee;
            if (totalEmployeeCount % PageSizeEmployee > 0)
            {
                TotalPageEmployee++;
            }
            SetPageInfoEmployee();
        }

        private void SetPageInfoEmployee()
        {
            // The label shows the current page over the total, e.g. "1/3".
            // CurrentPageIndexEmployee is not changed here.
            lblPageInfoEmployee.Text = CurrentPageIndexEmployee + "/" + TotalPageEmployee;
        }

        private void CalculateTotalPagesForRawClockings()
        {
            // Same ceiling division as for employees, using the raw clocking count and
            // PageSizeRawClocking.
            var totalRawClockingCount = rawClockingRepository.GetAllRawClockingCount();
            TotalPageRawClocking = totalRawClockingCount / PageSizeRawClocking;
            if (totalRawClockingCount % PageSizeRawClocking > 0)
            {
                TotalPageRawClocking++;
            }
            SetPageInfoRawClockings();
        }

        private void SetPageInfoRawClockings()
        {
            lblPageInfoClock.Text = CurrentPageIndexRawClocking + "/" + TotalPageRawClocking;
        }

        private void CalculateTotalPagesForAbsence()
        {
            // Same ceiling division, using the absence count and PageSizeAbsence.
            var totalAbsenceCount = absenceRepository.GetAllAbsenceCount();
            TotalPageAbsence = totalAbsenceCount / PageSizeAbsence;
            if (totalAbsenceCount % PageSizeAbsence > 0)
            {
                TotalPageAbsence++;
            }
            SetPageInfoAbsence();
        }

        private void SetPageInfoAbsence()
        {
            lblPageInfoAbsence.Text = CurrentPageIndexAbsence + "/" + TotalPageAbsence;
        }

        /// <summary>
        ///  
        /// Tab Actions related to Terminal goes here
        /// 
        /// </summary>



        /// <summary>
        /// Search Text Changed
        /// Updated Collection will be updated to dgv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearchTerminal_TextChanged(object sender, EventArgs e)
        {
            // The search always filters the Backup list, not the currently shown one, so deleting
            // characters widens the results again. An empty search matches every terminal, because
            // Contains of an empty string is true.
            var searchValue = tbSearchTerminal.Text.SafeTrim();
            // Matching is a case-insensitive substring test on name, IP address or clock type. The
            // filtered list replaces CollectionOfTerminalModel, which the CSV export then writes.
            CollectionOfTerminalModel = CollectionOfTerminalModelBackup.Where(x => x.Name.ToLower().Contains(searchValue.ToLower())
            || x.IPAddress.ToLower().Contains(searchValue.ToLower())
            || x.ClockType.ToLower().Contains(searchValue.ToLower()))
                .ToList().ToObservableCollection();
            dgvTerminal.DataSource = CollectionOfTerminalModel;

            // Both export buttons are disabled while the search matches nothing.
            btnExportCsvTerminal.Enabled = CollectionOfTerminalModel.Count > 0;
            btnExportPdfTerminal.Enabled = CollectionOfTerminalModel.Count > 0;
        }

        /// <summary>
        /// Add New Terminal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewTerminal_Click(object sender, EventArgs e)
        {
            // A terminal with fixed default values is inserted straight into the database, with no
            // dialog. The grid is then reloaded so the new row appears.
            this.CreateDefaultTerminal();
            this.LoadTerminals();
        }

        /// <summary>
        /// Inserts a terminal with the given name, fixed IP address and clock type, an empty MAC
        /// address, and a port from configuration.
        /// </summary>
        public void CreateDefaultTerminal(string name = "")
        {
            ///Create Default Terminal
            TerminalModel model = new TerminalModel
                {
                    Name = name,
                    IPAddress = "999.999.999.999",
                    ClockType = "TimeKeeper",
                    MacAddress = ""
                };

            // Only when the model leaves PortNumber at 0 is the DefaultPort app setting used. A
            // missing setting converts to 0, and a non-numeric one throws FormatException before
            // anything is inserted.
            if (model.PortNumber == 0)
            {
                model.PortNumber = Convert.ToInt32(ConfigurationManager.AppSettings["DefaultPort"]);
            }

            terminalRepository.InsertTerminal(model);
        }

        /// <summary>
        /// Refresh Button Click
        /// This will update dgv with exact collection present in db
        /// Backup will be regenerated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshTerminal_Click(object sender, EventArgs e)
        {
            this.LoadTerminals();
        }

        /// <summary>
        /// Export Csv Button Click
        /// Collection will be taken from dgv not from db
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportCsvTerminal_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV Files (*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Writes the grid's current, search-filtered collection. The success message
                // appears only when CreateTerminalCsv returns true.
                Boolean isDownloadCompleted = CreateTerminalCsv(dialog.FileName, CollectionOfTerminalModel);
                if (isDownloadCompleted)
                {
                    MessageBox.Show("File has been saved Successfully!", "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Export PDF button Click
        /// Collection will be filtered by the search text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPdfTerminal_Click(object sender, EventArgs e)
        {
            // The list loaded here is replaced on the next statement by the Backup list filtered
            // on the current search text, so the PDF matches what the search shows.
            CollectionOfTerminalModel = terminalRepository.GetAllTerminal();

            var searchValue = tbSearchTerminal.Text.SafeTrim();
            CollectionOfTerminalModel = CollectionOfTerminalModelBackup.Where(x => x.Name.ToLower().Contains(searchValue.ToLower())
            || x.IPAddress.ToLower().Contains(searchValue.ToLower())
            || x.ClockType.ToLower().Contains(searchValue.ToLower()))
                .ToList().ToObservableCollection();
            // The empty check runs before the dialog, so no file dialog opens when the search
            // matches nothing.
            if (CollectionOfTerminalModel.Count == 0)
            {
                MessageBox.Show("No Data Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".pdf";
            dialog.Filter = "PDF Files (*.pdf)|*.pdf";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.CreateTerminalPdf(dialog.FileName, CollectionOfTerminalModel, "Terminal List");
                MessageBox.Show("Pdf file has been saved successfully!", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// DGV Button Click for Edit & Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTerminal_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The third cell of the current row is read as the terminal id for both actions.
            // Clicks on other columns read it too but do nothing further.
            var rowId = dgvTerminal?.CurrentRow.Cells[2].Value;

            // The edit form is opened with the id and shown modally. The grid reloads only if the
            // form closes with OK.
            if (dgvTerminal.Columns[e.ColumnIndex].Name == "colEditTerminal")
            {
                TerminalDetailForm detailForm = new TerminalDetailForm(Convert.ToInt32(rowId));
                detailForm.ShowDialog();
                if (detailForm.DialogResult == DialogResult.OK)
                {
                    this.LoadTerminals();
                }
            }
            if (dgvTerminal.Columns[e.ColumnIndex].Name == "colDeleteTerminal")
            {
                var dialogResult = MessageBox.Show("Are you sure to delete record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // The row is fetched again from the database by id, and that instance is
                    // passed to DeleteTerminal. The grid is reloaded afterwards.
                    var rowInDb = terminalRepository.GetTerminalById(Convert.ToInt32(rowId));
                    terminalRepository.DeleteTerminal(rowInDb);
                    this.LoadTerminals();
                }
            }
        }



        /// <summary>
        /// 
        /// Tab Actions related to Employee goes here
        /// 
        /// </summary>




        /// <summary>
        /// Search Text Changed
        /// Updated Collection will be updated to dgv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearchEmployee_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the terminal search: the Backup list is filtered case-insensitively
            // on name or clock id. The result becomes the grid source and the collection that the
            // CSV export writes.
            var searchValue = tbSearchEmployee.Text.SafeTrim();
            CollectionOfEmployeeModel = CollectionOfEmployeeModelBackup.Where(x => x.Name.ToLower().Contains(searchValue.ToLower())
            || x.ClockId.ToLower().Contains(searchValue.ToLower()))
                .ToList().ToObservableCollection();
            dgvEmployee.DataSource = CollectionOfEmployeeModel;

            btnExportCsvEmployee.Enabled = CollectionOfEmployeeModel.Count > 0;
            btnExportPdfEmployee.Enabled = CollectionOfEmployeeModel.Count > 0;
        }

        /// <summary>
        /// Add New Employee button Click
        /// Employee Detail will be opened in dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewEmployee_Click(object sender, EventArgs e)
        {
            // Passing null opens the detail form for a new employee. The grid reloads only when
            // that form returns OK.
            EmployeeDetailForm detailForm = new EmployeeDetailForm(null);
            detailForm.ShowDialog();
            if (detailForm.DialogResult == DialogResult.OK)
            {
                this.LoadEmployees();
            }
        }

        /// <summary>
        /// Refresh Button Click
        /// This will update dgv with exact collection present in db
        /// Backup will be regenerated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshEmployee_Click(object sender, EventArgs e)
        {
            this.LoadEmployees();
        }

        /// <summary>
        /// Export Csv Button Click
        /// Collection will be taken from dgv not from db
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportCsvEmployee_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV Files (*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Exports the grid's current, search-filtered employee list, not a fresh database
                // read.
                Boolean isDownloadCompleted = CreateEmployeeCsv(dialog.FileName, CollectionOfEmployeeModel);
                if (isDownloadCompleted)
                {
                    MessageBox.Show("File has been saved Successfully!", "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Export PDF button Click
        /// Collection will be filtered by the search text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPdfEmployee_Click(object sender, EventArgs e)
        {
            // This database list is overwritten on the next statement by the filtered Backup list,
            // so the PDF follows the current search text.
            CollectionOfEmployeeModel = employeeRepository.GetAllEmployee();

            var searchValue = tbSearchEmployee.Text.SafeTrim();
            CollectionOfEmployeeModel = CollectionOfEmployeeModelBackup.Where(x => x.Name.ToLower().Contains(searchValue.ToLower())
            || x.ClockId.ToLower().Contains(searchValue.ToLower()))
                .ToList().ToObservableCollection();

            if (CollectionOfEmployeeModel.Count == 0)
            {
                MessageBox.Show("No Data Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".pdf";
            dialog.Filter = "PDF Files (*.pdf)|*.pdf";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.CreateEmployeePdf(dialog.FileName, CollectionOfEmployeeModel, "Employee List");
                MessageBox.Show("Pdf file has been saved successfully!", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// DGV Button Click for Edit & Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEmployee_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 2 holds the employee id, as in the terminal grid.
            var rowId = dgvEmployee?.CurrentRow.Cells[2].Value;

            // Edit uses the row id from cell 2. The list reloads only if the edit form returns OK.
            if (dgvEmployee.Columns[e.ColumnIndex].Name == "colEditEmployee")
            {
                EmployeeDetailForm detailForm = new EmployeeDetailForm(Convert.ToInt32(rowId));
                detailForm.ShowDialog();
                if (detailForm.DialogResult == DialogResult.OK)
                {
                    this.LoadEmployees();
                }
            }
            if (dgvEmployee.Columns[e.ColumnIndex].Name == "colDeleteEmployee")
            {
                var dialogResult = MessageBox.Show("Are you sure to delete record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // The employee is looked up again by id before deletion, and the grid is
                    // reloaded so the removed row disappears.
                    var rowInDb = employeeRepository.GetEmployeeById(Convert.ToInt32(rowId));
                    employeeRepository.DeleteEmployee(rowInDb);
                    this.LoadEmployees();
                }
            }
        }



        /// <summary>
        /// 
        /// Tab Actions related to Attendance and Absence goes here
        /// 
        /// </summary>




        /// <summary>
        /// Add New Attendance clock time button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewClock_Click(object sender, EventArgs e)
        {
            // The clocking form is opened modally. A new clocking shows up only after the reload
            // that follows an OK result.
            RawClockingDetailForm detailForm = new RawClockingDetailForm();
            detailForm.ShowDialog();
            if (detailForm.DialogResult == DialogResult.OK)
            {
                this.LoadRawClockings();
            }
        }

        private void btnRefreshClock_Click(object sender, EventArgs e)
        {
            this.LoadRawClockings();
        }

        private void btnExportCsvClock_Click(object sender, EventArgs e)
        {
            // The lambda runs only after the user confirms a file name, and it writes the grid's
            // current clocking collection.
            SaveCsvFile(pFilePath => CreateRawClockingCsv(pFilePath, CollectionOfRawClockingModel));
        }

        private void btnExportPdfClock_Click(object sender, EventArgs e)
        {
            // The record count is checked before the dialog, so an empty grid shows "No Data
            // Found!" instead of a save dialog.
            SavePdfFile(CollectionOfRawClockingModel.Count, pFilePath => CreateRawClockingPdf(pFilePath, CollectionOfRawClockingModel, "Attendance List"));
        }

        /// <summary>
        /// In Out Report button Click
        /// The clockings of the chosen date range, with the range as the file header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInOutReport_Click(object sender, EventArgs e)
        {
            // The repository query runs before any dialog, so it runs even if the user then
            // cancels the save.
            var collection = rawClockingRepository.GetRawClockingByFromDateAndToDate(dtpReportFromDate.Value, dtpReportToDate.Value);
            // Example: picking 1 March to 31 March gives "01/03/2024 - 31/03/2024". This text ends
            // up in the page header.
            string fileHeader = dtpReportFromDate.Value.ToString("dd/MM/yyyy") + " - " + dtpReportToDate.Value.ToString("dd/MM/yyyy");
            // The lambda captures collection and fileHeader, so the PDF uses exactly the rows that
            // were counted.
            SavePdfFile(collection.Count, pFilePath => CreateInOutReportPdf(pFilePath, collection, fileHeader));
        }

        /// <summary>
        /// Add New Absence button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewAbsence_Click(object sender, EventArgs e)
        {
            AbsenceDetailForm detailForm = new AbsenceDetailForm();
            detailForm.ShowDialog();
            if (detailForm.DialogResult == DialogResult.OK)
            {
                this.LoadAbsences();
            }
        }

        private void btnRefreshAbsence_Click(object sender, EventArgs e)
        {
            this.LoadAbsences();
        }

        private void btnExportCsvAbsence_Click(object sender, EventArgs e)
        {
            // Exports the grid's current absence collection through the shared CSV flow.
            SaveCsvFile(pFilePath => CreateAbsenceCsv(pFilePath, CollectionOfAbsenceModel));
        }

        /// <summary>
        /// Export PDF button Click
        /// The grid's absences, newest first, grouped by employee
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPdfAbsence_Click(object sender, EventArgs e)
        {
            // Sorting happens before grouping, so groups appear in order of each employee's newest
            // absence, and rows within a group run newest first. EmployeeId must convert to an
            // int, or the export throws before any dialog.
            var groups = CollectionOfAbsenceModel.OrderByDescending(i => i.FromDate).GroupBy(i => Convert.ToInt32(i.EmployeeId)).ToList();
            // The count passed is the number of employee groups, not the number of absences. The
            // two are both zero only when there are no absences.
            SavePdfFile(groups.Count, pFilePath => CreateAbsencePdf(pFilePath, groups, "Absence List"));
        }

        /// <summary>
        /// Shows a CSV save dialog and calls pCreateCsv with the chosen path. Because of the
        /// short-circuit &amp;&amp;, the writer runs only after OK, and the message appears only
        /// when the writer returns true.
        /// </summary>
        private void SaveCsvFile(Func<string, bool> pCreateCsv)
        {
            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV Files (*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK && pCreateCsv(dialog.FileName))
            {
                MessageBox.Show("File has been saved Successfully!", "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Common PDF save flow: an empty count stops with "No Data Found!", otherwise a save
        /// dialog opens and pCreatePdf writes the chosen path. The success message is shown after
        /// pCreatePdf returns. An exception from the writer skips the message and propagates to the
        /// caller.
        /// </summary>
        private void SavePdfFile(int pRecordCount, Action<string> pCreatePdf)
        {
            if (pRecordCount == 0)
            {
                MessageBox.Show("No Data Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.DefaultExt = ".pdf";
            dialog.Filter = "PDF Files (*.pdf)|*.pdf";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                pCreatePdf(dialog.FileName);
                MessageBox.Show("Pdf file has been saved successfully!", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Save Configuration button Click
        /// The Settings tab is written back to the settings row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveConfiguration_Click(object sender, EventArgs e)
        {
            // The three checkboxes are stored as 1 or 0 integers, not booleans.
            customSettingModel.CanCollectOnStart = chkCollectAtSoftwareStarts.Checked ? 1 : 0;
            customSettingModel.CanCollectRegualr = chkCollectInEvery.Checked ? 1 : 0;
            customSettingModel.CanSendDataToPrimeTime = chkSendDataPrimeTime.Checked ? 1 : 0;
            // The numeric control's decimal value is converted with Convert.ToInt32, which rounds
            // halves to even.
            customSettingModel.TimeOutForRegularPolling = Convert.ToInt32(nudMinutes.Value);
            // The user name is trimmed with SafeTrim, but the password is stored exactly as typed.
            customSettingModel.PrimetimeUserName = txtUserName.Text.SafeTrim();
            customSettingModel.PrimetimePassword = txtPassword.Text;
            // Only the fields set above change on the shared customSettingModel instance before it
            // is written back. Any other field keeps its loaded value.
            customSettingRepository.UpdateCustomSetting(customSettingModel);
            MessageBox.Show("Configuration has been saved Successfully!", "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}

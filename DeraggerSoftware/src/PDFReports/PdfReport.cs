/*
 * Builds a settings report as a PDF with Spire.Pdf on a BackgroundWorker. The constructor loads
 * header, footer and cover images from embedded resources according to branding and device type,
 * then creates the worker. CreateReport waits on SessionData.PdfCreationEvent, resets it, picks a
 * file name and starts the worker with that name as its argument. The worker fills a new
 * PdfDocument with a cover and five or six numbered sections of tables, each built by a
 * Create...Table method and placed by AddTable, with sections and tables left out according to
 * device type. It saves the file, puts the path or the caught exception in e.Result, and sets the
 * event again in every case so the next CreateReport call can go ahead.
 */
namespace DeraggerSoftware.PDFReports
{
    using DeraggerSoftware.Classes;
    using PrinoZa.DeviceUtils;
    using PrinoZa.FileUtils;
    using Spire.Pdf;
    using Spire.Pdf.Bookmarks;
    using Spire.Pdf.Graphics;
    using Spire.Pdf.Tables;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public partial class PdfReport
    {
        /// <summary>
        /// Starting row height that is passed by reference into CreateNewSection and AddTable and
        /// reset to this value at the start of each numbered section. The scaling table's width
        /// list also uses it as a column width of 10.
        /// </summary>
        const float MIN_TABLE_ROW_HEIGHT = 10;

        /// <summary>
        /// Created and wired to CreateReportBGW_DoWork at the end of the constructor's try block,
        /// so it exists only if every image load before it succeeded. CreateReport checks IsBusy on
        /// it and starts it with the file name as its argument.
        /// </summary>
        public BackgroundWorker CreateReportBGW;
        #region Properties

        /// <summary>
        /// Settings passed to the constructor. CreateReport reads the test documentation serial
        /// number from it.
        /// </summary>
        private DeraggerSettings Settings { get; set; }

        /// <summary>
        /// Replaced by a new document at the start of every worker run, then saved and closed at
        /// the end of that run.
        /// </summary>
        private PdfDocument ThisDocument { get; set; }

        /// <summary>
        /// Chosen by branding in the constructor: one pair of resources for Branding.Velviria,
        /// another pair for every other branding.
        /// </summary>
        private PdfImage PdfHeaderImage { get; set; }

        private PdfImage PdfFooterImage { get; set; }

        /// <summary>
        /// Cover picture chosen by DeviceIdentifier in the constructor. Any device id not named in
        /// the branch gets the DeraggerPlus cover.
        /// </summary>
        private PdfImage PdfGALNOZO_CoverImage { get; set; }

        private PdfPageBase PdfCurrentPage { get; set; }

        private PdfBookmark PdfCurrentSectionBookmark { get; set; }

        /// <summary>
        /// The worker sets this to the bookmark that AddTable returns for the Pump Analysis, Analog
        /// Input and Flow Apps tables. Each assignment happens before the nested tables of that
        /// group are added with the second flag set to true.
        /// </summary>
        private PdfBookmark PdfCurrentSubSectionBookmark { get; set; }

        private PdfSection PdfCurrentSection { get; set; }

        /// <summary>
        /// Read from SessionData once, in the constructor. Every device test in the worker uses
        /// this stored value, so a change to SessionData after construction does not change the
        /// report's layout.
        /// </summary>
        private PrinoZa.DeviceUtils.DeviceID DeviceIdentifier { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the settings, loads the three report images and sets up the worker. Any exception
        /// in the try block is caught and ignored, which leaves the remaining images and the worker
        /// unassigned.
        /// </summary>
        public PdfReport(DeraggerSettings _settings)
        {
            this.Settings = _settings;
            // Pumps pending Windows messages on the calling thread before the resources are
            // loaded.
            Application.DoEvents();

            try
            {
                DeviceIdentifier = SessionData.DeviceIdentifier;
                Assembly theseResources = Assembly.GetExecutingAssembly();
                Stream imageStream = null;

                // The branding only decides which header and footer resources are loaded. The
                // cover is decided separately by device id below.
                if (LocalAppFiles.Branding.Velviria == LocalAppFiles.branding)
                {
                    // Resource names are the default namespace plus the path of the embedded file.
                    // If a name doesn't match, GetManifestResourceStream returns null and the next
                    // PdfImage.FromStream call receives that null.
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.VelviriaReportLogo.png");
                    this.PdfHeaderImage = PdfImage.FromStream(imageStream);
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.VelviriaReportFooter.png");
                    this.PdfFooterImage = PdfImage.FromStream(imageStream);
                }
                else
                {
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.PdfReportHeader2.png");
                    this.PdfHeaderImage = PdfImage.FromStream(imageStream);
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.PdfReportFooter.png");
                    this.PdfFooterImage = PdfImage.FromStream(imageStream);

                }

                // Four-way choice of cover. PowerMonitor, DeraggerLite and DeraggerMeter each have
                // their own resource, and DeraggerMeter uses the Velviria cover image. Any other
                // id falls through to the DeraggerPlus cover.
                if (DeviceIdentifier == DeviceID.PowerMonitor)
                {
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.PowerMonitor_Cover_Transparent.png");
                    this.PdfGALNOZO_CoverImage = PdfImage.FromStream(imageStream);
                }
                else if (DeviceIdentifier == DeviceID.DeraggerLite)
                {
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.DeraggerLite_Cover_Transparent.png");
                    this.PdfGALNOZO_CoverImage = PdfImage.FromStream(imageStream);
                }
                else if (DeviceIdentifier == DeviceID.DeraggerMeter)
                {
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.Velviria_Cover_Transparent.png");
                    this.PdfGALNOZO_CoverImage = PdfImage.FromStream(imageStream);
                }
                else
                {
                    imageStream = theseResources.GetManifestResourceStream("DeraggerSoftware.Resources.DeraggerPlus_Cover_Transparent.png");
                    this.PdfGALNOZO_CoverImage = PdfImage.FromStream(imageStream);
                }

                // The worker is created last, so it is only created once every image stream above
                // has loaded without throwing.
                CreateReportBGW = new BackgroundWorker();
                CreateReportBGW.DoWork += CreateReportBGW_DoWork;
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the output path from the base name "SettingsReport.PDF" and then passes it
        /// through FileNamingCheck.GetNonLockedFileName. On an exception the method returns
        /// whatever was assigned last: an empty string if the first call failed, or the
        /// site-specific name if only the second call failed.
        /// </summary>
        private string GetPdfFileName()
        {
            string pdfFileName = string.Empty;

            try
            {


                pdfFileName = SessionData.BuildSiteSpecificFileName("SettingsReport.PDF");
                pdfFileName = FileNamingCheck.GetNonLockedFileName(pdfFileName);
            }
            catch (Exception)
            {

            }

            return pdfFileName;
        }

        /// <summary>
        /// Starts report creation and returns straight away. A true result means only that the
        /// worker was started with the chosen file name; the actual outcome is placed in the
        /// worker's e.Result. A false result means a run was already in progress.
        /// </summary>
        public bool CreateReport(out string fileName)
        {
            fileName = string.Empty;

            // int.Parse throws if SerialNumber is null, not an integer or out of Int32 range.
            // Because this happens before the event is touched, such a failure leaves
            // PdfCreationEvent as it was.
            int serialNumber = int.Parse(this.Settings.DeraggerTestDocumentation.SerialNumber);

            // Blocks the calling thread until the event is signalled, which the worker does in its
            // finally block. Reset then holds it unsignalled, so a second caller waits here until
            // this run finishes.
            SessionData.PdfCreationEvent.WaitOne();
            SessionData.PdfCreationEvent.Reset();

            // A worker that is still busy cannot be started again. The event is set back before
            // returning false so that other callers waiting on it are not left blocked.
            if (CreateReportBGW.IsBusy)
            {
                SessionData.PdfCreationEvent.Set();
                return false;
            }

            // Whatever GetPdfFileName returns, including an empty string after a failure, becomes
            // both the out value and the worker's argument.
            fileName = GetPdfFileName();
            // The name travels as e.Argument. DoWork saves to it and copies it into e.Result.
            CreateReportBGW.RunWorkerAsync(fileName);

            return true;
        }

        /// <summary>
        /// Runs on the worker thread and builds the whole document in a fixed order: cover, then
        /// sections numbered by firstLevelNumber, each holding tables numbered by secondLevelNumber
        /// and, under some groups, by thirdLevelNumber. Each table title is formatted as "n.m
        /// Title" or "n.m.k Title". Because counters only advance when a section or table is added,
        /// left-out items leave no gaps in the numbering.
        /// </summary>
        private void CreateReportBGW_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // For a device that is not PowerMonitor, the sections come out numbered 1 to 6.
                // For PowerMonitor, the Anti Ragging section is skipped, so Applications becomes
                // 3, Input/Output 4 and Scaling 5.
                int firstLevelNumber = 1;
                int secondLevelNumber = 1;
                int thirdLevelNumber = 1;
                string sectionTitle = string.Empty;

                ThisDocument = new PdfDocument();
                // Asks viewers to show one page at a time.
                ThisDocument.ViewerPreferences.PageLayout = PdfPageLayout.SinglePage;
                PdfUnitConvertor unitCvtr = new PdfUnitConvertor();
                PdfMargins margins = new PdfMargins();
                // 2.54 cm is one inch, which is 72 points, so the top and bottom margins are 72
                // points.
                margins.Top = unitCvtr.ConvertUnits(2.54F, PdfGraphicsUnit.Centimeter, PdfGraphicsUnit.Point);
                margins.Bottom = margins.Top;
                // 3.17 cm converts to 3.17 / 2.54 × 72 ≈ 89.9 points, used for both the left and
                // right margins.
                margins.Left = unitCvtr.ConvertUnits(3.17F, PdfGraphicsUnit.Centimeter, PdfGraphicsUnit.Point);
                margins.Right = margins.Left;
                float currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                // Vertical start position for the next table. AddTable and CreateNewSection update
                // it by reference, and it is reset to 5 whenever a new numbered section begins.
                float currentYPos = 5;
                // Two-column width list reused for Site Details, Diagnostic Counters and the
                // anti-ragging Settings Summary. The other tables get their own list in
                // tempWidths, with the number of entries following the table's column count, as
                // the derived-flow-tank choice further down shows.
                List<float> colWidths = new List<float>(new float[] { 60, 40 });
                List<float> tempWidths = new List<float>();

                // The first section gets an A4 page template with the computed margins, and the
                // cover is drawn into it before CreateNewSection adds any numbered section.
                PdfSection documentSection = ThisDocument.Sections.Add();
                SetSectionTemplate(documentSection, PdfPageSize.A4, margins, string.Empty, false);

                DrawCover(documentSection, margins);

                //
                // Section 1
                //

                CreateNewSection(firstLevelNumber, "Site Summary", true, ref currentYPos, ref currentRowHeight);

                // With firstLevelNumber 1 and secondLevelNumber 1 this gives "1.1 Site Details".
                // The following tables in this section run up to "1.7 Diagnostic Counters".
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Site Details");
                DataTable siteDetailsTable = CreateSiteSettingsTable();
                AddTable(sectionTitle, true, false, siteDetailsTable, ref currentYPos, ref currentRowHeight, colWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Site Commissioning Notes");
                DataTable siteSettingsTable;
                DataTable siteCommissioningNotesTable;
                // A single call fills two tables. The notes table is drawn first with one
                // full-width column, and the tests table follows as 1.3.
                CreateSiteCommissioningTable(out siteSettingsTable, out siteCommissioningNotesTable);
                tempWidths = new List<float>(new float[] { 100 });
                AddTable(sectionTitle, true, false, siteCommissioningNotesTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                // Four columns, most likely alternating wide and narrow cells (35, 15, 35, 15);
                // Commissioning Measurements below uses the same layout.
                tempWidths = new List<float>(new float[] { 35, 15, 35, 15 });
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Site Commissioning Tests");
                AddTable(sectionTitle, true, false, siteSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                DataTable measurementsTable;
                CreateCommissioningMeasurementsTable(out measurementsTable);
                tempWidths = new List<float>(new float[] { 35, 15, 35, 15 });
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Commissioning Measurements");
                AddTable(sectionTitle, true, false, measurementsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Modbus Comms Settings");
                DataTable commsSettingsTable, commsTimeoutTable;
                // Both Modbus tables come from one call and share the five equal 20-unit widths,
                // so the timeout table reuses tempWidths unchanged.
                CreateModbusCommsSettingsTable(out commsSettingsTable, out commsTimeoutTable);
                tempWidths = new List<float>(new float[] { 20, 20, 20, 20, 20 });
                AddTable(sectionTitle, true, false, commsSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Modbus Timeout Settings");
                AddTable(sectionTitle, true, false, commsTimeoutTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Diagnostic Counters");
                DataTable diagnosticCountersTable = CreateDiagnosticCountersTable();
                AddTable(sectionTitle, true, false, diagnosticCountersTable, ref currentYPos, ref currentRowHeight, colWidths);

                //
                // Section 2
                //

                firstLevelNumber++;
                // Each new first-level section restarts the second-level counter and the layout
                // state. The increment just above makes this "2. Motor Protection" with tables 2.1
                // to 2.8.
                secondLevelNumber = 1;
                currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                currentYPos = 5;

                CreateNewSection(firstLevelNumber, "Motor Protection", true, ref currentYPos, ref currentRowHeight);
                tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });

                DataTable motorSettingsTable = CreateMotorSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Motor Settings");
                AddTable(sectionTitle, true, false, motorSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                tempWidths = new List<float>(new float[] { 20, 20, 35, 25 });
                DataTable ocSettingsTable = CreateOverCurrentSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Over Current Protection");
                AddTable(sectionTitle, true, false, ocSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                // Under Current reuses the four widths set for Over Current, and Under Voltage
                // below reuses the Over Voltage widths in the same way.
                DataTable ucSettingsTable = CreateUnderCurrentSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Under Current Protection");
                AddTable(sectionTitle, true, false, ucSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                tempWidths = new List<float>(new float[] { 18, 18, 15, 35, 18 });
                DataTable ovSettingsTable = CreateOverVoltageSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Over Voltage Protection");
                AddTable(sectionTitle, true, false, ovSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                DataTable uvSettingsTable = CreateUnderVoltageSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Under Voltage Protection");
                AddTable(sectionTitle, true, false, uvSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                tempWidths = new List<float>(new float[] { 18, 18, 15, 35, 18, 18 });
                DataTable freqProtSettingsTable = CreateFrequencyProtectionSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Frequency Protection");
                AddTable(sectionTitle, true, false, freqProtSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                tempWidths = new List<float>(new float[] { 18, 18, 15, 35, 18 });
                DataTable pLossSettingsTable = CreatePhaseLossProtectionSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Phase Loss Protection");
                AddTable(sectionTitle, true, false, pLossSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                tempWidths = new List<float>(new float[] { 20, 20, 35, 25 });
                DataTable cIBSettingsTable = CreateCurrentImbalanceProtectionSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Current Imbalance Protection");
                AddTable(sectionTitle, true, false, cIBSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);

                // The whole Anti Ragging section, including its firstLevelNumber increment, is
                // skipped for PowerMonitor, so the following sections are numbered one lower on
                // that device.
                if (DeviceIdentifier != DeviceID.PowerMonitor)
                {
                    //
                    // Section 3
                    //

                    currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                    currentYPos = 5;

                    secondLevelNumber = 1;
                    firstLevelNumber++;

                    // Velviria branding changes only the section title. The tables below are the
                    // same for both brandings.
                    if (LocalAppFiles.Branding.Velviria == LocalAppFiles.branding)
                    {
                        CreateNewSection(firstLevelNumber, "Anti Clogging", true, ref currentYPos, ref currentRowHeight);
                    }
                    else
                    {
                        CreateNewSection(firstLevelNumber, "Anti Ragging", true, ref currentYPos, ref currentRowHeight);
                    }

                    // Settings Summary uses the shared 60/40 layout, so its table is expected to
                    // have two columns.
                    DataTable settingsSummaryTable = CreateAntiRaggingSummaryTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Settings Summary");
                    AddTable(sectionTitle, true, false, settingsSummaryTable, ref currentYPos, ref currentRowHeight, colWidths);
                    secondLevelNumber++;

                    tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });
                    DataTable setpointsTable = CreateSetpointsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Setpoints");
                    AddTable(sectionTitle, true, false, setpointsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;


                    tempWidths = new List<float>(new float[] { 20, 20, 20, 20, 20 });
                    // The same builder is called twice. The false argument produces the
                    // five-column clean cycle table and the true argument the six-column
                    // clean-on-start table.
                    DataTable cleanCycleSettings = CleanCycleSettingsTable(false);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Clean Cycle Settings");
                    AddTable(sectionTitle, true, false, cleanCycleSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;

                    tempWidths = new List<float>(new float[] { 15, 17, 17, 17, 17, 17 });
                    DataTable cleanCycleOnStartSettings = CleanCycleSettingsTable(true);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Clean On Start Settings");
                    AddTable(sectionTitle, true, false, cleanCycleOnStartSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;

                    tempWidths = new List<float>(new float[] { 33, 33, 33 });
                    DataTable tooManyCleansSettings = CreateTooManyCleansSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Too Many Cleans Settings");
                    AddTable(sectionTitle, true, false, tooManyCleansSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;

                    tempWidths = new List<float>(new float[] { 50, 50 });
                    DataTable timedCleansSettings = CreateTimedCleansSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Timed Cleans Settings");
                    AddTable(sectionTitle, true, false, timedCleansSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;

                    DataTable dynamicSetpointTable, dynamicSetpointSummaryTable;
                    // Only the summary table from this call is drawn, and it reuses the 50/50
                    // widths last set for Timed Cleans Settings.
                    CreateDynamicSetpointTable(out dynamicSetpointTable, out dynamicSetpointSummaryTable);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Dynamic Setpoints Summary");
                    AddTable(sectionTitle, true, false, dynamicSetpointSummaryTable, ref currentYPos, ref currentRowHeight, tempWidths);
                }

                //
                // Section 4
                //

                firstLevelNumber++;
                // Applications always appears. Which of its tables are drawn depends on the
                // device: Wet Well and Odour Control need a device other than PowerMonitor,
                // DeraggerLite and DeraggerMeter, while the later groups exclude only DeraggerLite
                // and DeraggerMeter.
                currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                currentYPos = 5;
                secondLevelNumber = 1;

                CreateNewSection(firstLevelNumber, "Applications", true, ref currentYPos, ref currentRowHeight);

                // For the default device all eight groups are drawn, as 4.1 Wet Well through 4.8
                // Flow Apps. For PowerMonitor the first table is Dry Well at 3.1. For DeraggerLite
                // or DeraggerMeter only Periodic Reset is drawn, at 4.1.
                if (DeviceIdentifier != DeviceID.PowerMonitor
                    && DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });
                    DataTable wetwellCleanSettings = CreateWetWellCleanCycleSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Wet Well Clean Cycle Settings");
                    AddTable(sectionTitle, true, false, wetwellCleanSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;
                }

                if (DeviceIdentifier != DeviceID.PowerMonitor
                    && DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    tempWidths = new List<float>(new float[] { 20, 20, 20, 20, 20 });
                    DataTable odourSettings = CreateOdourControlSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Odour Control Settings");
                    AddTable(sectionTitle, true, false, odourSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;
                }

                if (DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    tempWidths = new List<float>(new float[] { 16, 16, 17, 17, 17, 17 });
                    DataTable dryWellSettings = CreateDryWellProtectionSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Dry Well Protection Settings");
                    AddTable(sectionTitle, true, false, dryWellSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;
                }

                if (DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    tempWidths = new List<float>(new float[] { 33, 33, 33 });
                    DataTable volumeControlSettings = CreateVolumeControlSettingsTable();
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Volume Control Settings");
                    AddTable(sectionTitle, true, false, volumeControlSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                    secondLevelNumber++;
                }

                // Periodic Reset is the only Applications table drawn for every device.
                tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });
                DataTable periodicResetSettings = CreatePeriodicResetTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Periodic Reset Settings");
                AddTable(sectionTitle, true, false, periodicResetSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                if (DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    DataTable pumpSettingsTable;
                    DataTable pumpLogsTable;
                    CreatePumpAnalysisSettingsTable(out pumpSettingsTable, out pumpLogsTable);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Pump Analysis Settings");
                    tempWidths = new List<float>(new float[] { 50, 50 });
                    // The pump settings table's bookmark is stored before the daily-log table is
                    // added as a nested third-level entry.
                    PdfCurrentSubSectionBookmark = AddTable(sectionTitle, true, false, pumpSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);

                    // The log table is drawn only when it has rows. Its number uses
                    // thirdLevelNumber but does not increment it, so the Analog Input group that
                    // follows also starts its nested numbering at 1.
                    if (pumpLogsTable.Rows.Count > 0)
                    {
                        tempWidths = new List<float>(new float[] { 30, 15, 15, 15, 15, 15 });
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Pump Analysis Daily Log Monitors");
                        AddTable(sectionTitle, true, true, pumpLogsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    }

                    secondLevelNumber++;
                }

                if (DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    DataTable analogSettingsTable;
                    DataTable analogInput1Table;
                    DataTable analogInput2Table;
                    DataTable analogInput1MonitorsTable;
                    DataTable analogInput2MonitorsTable;
                    CreateAnalogInputSettingsTable(out analogSettingsTable, out analogInput1Table, out analogInput2Table, out analogInput1MonitorsTable, out analogInput2MonitorsTable);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Analog Input Settings");
                    tempWidths = new List<float>(new float[] { 50, 50 });
                    // The bookmark of the analog settings table replaces the pump analysis one as
                    // the current subsection bookmark before the four optional nested tables are
                    // added.
                    PdfBookmark nextAppBookmark = AddTable(sectionTitle, true, false, analogSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    PdfCurrentSubSectionBookmark = nextAppBookmark;

                    // Each nested table is drawn only if it has rows, and thirdLevelNumber
                    // advances only then. If input 1 is empty, "Analog Input 2 Settings" takes
                    // number .1.
                    if (analogInput1Table.Rows.Count > 0)
                    {
                        tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Analog Input 1 Settings");
                        AddTable(sectionTitle, true, true, analogInput1Table, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    // Input 2 uses whatever width list was assigned last: the four 25s when input
                    // 1 was drawn, otherwise the 50/50 list set for the analog settings table.
                    if (analogInput2Table.Rows.Count > 0)
                    {
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Analog Input 2 Settings");
                        AddTable(sectionTitle, true, true, analogInput2Table, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    if (analogInput1MonitorsTable.Rows.Count > 0)
                    {
                        // Six widths for the monitor tables. Input 2 monitors reuse this list when
                        // input 1 monitors were drawn.
                        tempWidths = new List<float>(new float[] { 12, 12, 12, 12, 32, 15 });
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Analog Input 1 Monitors");
                        AddTable(sectionTitle, true, true, analogInput1MonitorsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    if (analogInput2MonitorsTable.Rows.Count > 0)
                    {
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Analog Input 2 Monitors");
                        AddTable(sectionTitle, true, true, analogInput2MonitorsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    secondLevelNumber++;
                }

                if (DeviceIdentifier != DeviceID.DeraggerLite
                    && DeviceIdentifier != DeviceID.DeraggerMeter)
                {
                    // Flow Apps restarts nested numbering at 1, so its tables run .1 Input
                    // Assignment, .2 Data Sources, .3 Digital Flowmeter, .4 Measured Outflow and
                    // .5 Measured Inflow, followed by the optional monitor tables and the two
                    // derived-flow tables.
                    thirdLevelNumber = 1;
                    DataTable flowAppsSettingsTable;
                    DataTable flowAppsInputAssignmentTable;
                    DataTable outflowDerivationTable;
                    DataTable inflowDerivationTable;
                    DataTable derivedFlowSettingsTable;
                    // One call fills five tables. Only the settings table is a second-level entry;
                    // the other four are drawn as nested entries below it.
                    CreateFlowAppsSettingsTable(out flowAppsSettingsTable, out flowAppsInputAssignmentTable, out outflowDerivationTable
                                                                , out inflowDerivationTable, out derivedFlowSettingsTable);
                    sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Flow Apps Settings");
                    tempWidths = new List<float>(new float[] { 25, 25, 25, 25 });
                    PdfBookmark nextAppBookmark = AddTable(sectionTitle, true, false, flowAppsSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    PdfCurrentSubSectionBookmark = nextAppBookmark;

                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Flow Apps Analogue Input Assignment");
                    tempWidths = new List<float> { 50, 50 };
                    AddTable(sectionTitle, true, true, flowAppsInputAssignmentTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    DataTable dataSourcesTable;
                    DataTable flowmeterTable;
                    // Data sources and flowmeter settings come from a separate builder and follow
                    // the input assignment table as the next two nested entries.
                    CreateFlowAppsDataSourcesTable(out dataSourcesTable, out flowmeterTable);
                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Flow Apps Data Sources");
                    tempWidths = new List<float> { 50, 50 };
                    AddTable(sectionTitle, true, true, dataSourcesTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Digital Flowmeter Settings");
                    tempWidths = new List<float> { 33, 33, 33 };
                    AddTable(sectionTitle, true, true, flowmeterTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Measured Outflow Settings");
                    tempWidths = new List<float> { 17, 17, 17, 17, 17, 17 };
                    AddTable(sectionTitle, true, true, outflowDerivationTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Measured Inflow Settings");
                    tempWidths = new List<float> { 17, 17, 17, 17, 17, 17 };
                    AddTable(sectionTitle, true, true, inflowDerivationTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    DataTable inFlowTable;
                    DataTable outFlowTable;
                    CreateFlowMonitorSettingsTable(out inFlowTable, out outFlowTable);
                    // Inflow and outflow monitors are drawn only when they have rows, so when both
                    // are empty "Derived Flow Settings" directly follows Measured Inflow.
                    if (inFlowTable.Rows.Count > 0)
                    {
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Inflow Monitors");
                        tempWidths = new List<float> { 20, 20, 20, 20, 20 };
                        AddTable(sectionTitle, true, true, inFlowTable, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    if (outFlowTable.Rows.Count > 0)
                    {
                        sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Outflow Monitors");
                        tempWidths = new List<float> { 20, 20, 20, 20, 20 };
                        AddTable(sectionTitle, true, true, outFlowTable, ref currentYPos, ref currentRowHeight, tempWidths);
                        thirdLevelNumber++;
                    }

                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Derived Flow Settings");
                    tempWidths = new List<float> { 17, 17, 17, 17, 17, 17 };
                    AddTable(sectionTitle, true, true, derivedFlowSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                    thirdLevelNumber++;

                    DataTable derivedFlowTankSettingsTable = CreateDerivedFlowTankSettingsTable();
                    sectionTitle = string.Format("{0}.{1}.{2} {3}", firstLevelNumber, secondLevelNumber, thirdLevelNumber, "Derived Flow Tank Settings");
                    // The builder can return either six or five columns, so the width list is
                    // picked from the actual column count: six widths of 17 or five widths of 20.
                    if (derivedFlowTankSettingsTable.Columns.Count == 6)
                    {
                        tempWidths = new List<float> { 17, 17, 17, 17, 17, 17 };
                    }
                    else
                    {
                        tempWidths = new List<float> { 20, 20, 20, 20, 20 };
                    }
                    AddTable(sectionTitle, true, true, derivedFlowTankSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                }

                //
                // Section 5
                //

                currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                // Input/Output Settings is always drawn, with its tables numbered from .1 to .7.
                currentYPos = 5;
                secondLevelNumber = 1;

                firstLevelNumber++;

                CreateNewSection(firstLevelNumber, "Input/Output Settings", true, ref currentYPos, ref currentRowHeight);

                DataTable assignInputTable = CreateInputAssignmentTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Input Assignments");
                tempWidths = new List<float>(new float[] { 33, 33, 33 });
                AddTable(sectionTitle, true, false, assignInputTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                DataTable inputPolarityTable = CreateInputPolarityTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Input Active Polarity");
                tempWidths = new List<float>(new float[] { 33, 33, 33 });
                AddTable(sectionTitle, true, false, inputPolarityTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                //
                // Outputs
                //
                DataTable assignOutputTable;
                DataTable softStartTable;
                DataTable starDeltaTable;
                DataTable energyTable;
                // One call fills four output tables. They are drawn in order as Output
                // Assignments, Soft Start, Star/Delta and Energy.
                CreateOutputAssignmentTable(out assignOutputTable, out softStartTable, out starDeltaTable, out energyTable);
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Output Assignments");
                tempWidths = new List<float>(new float[] { 20, 20, 20, 20, 20 });
                AddTable(sectionTitle, true, false, assignOutputTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Soft Start Output");
                tempWidths = new List<float>(new float[] { 50, 50 });
                AddTable(sectionTitle, true, false, softStartTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Star/Delta Output");
                tempWidths = new List<float>(new float[] { 50, 50 });
                AddTable(sectionTitle, true, false, starDeltaTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Energy Output");
                // Uneven widths for the four energy output columns; the values add up to 100.
                tempWidths = new List<float>(new float[] { 20, 25, 23, 32 });
                AddTable(sectionTitle, true, false, energyTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                DataTable outputPolarityTable = CreateOutputPolarityTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Output Active Polarity");
                tempWidths = new List<float>(new float[] { 33, 33, 33 });
                AddTable(sectionTitle, true, false, outputPolarityTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                DataTable virtualInputSettings = CreateVirtualInputSettingsTable();
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Virtual Input Settings");
                tempWidths = new List<float>(new float[] { 33, 33, 33 });
                AddTable(sectionTitle, true, false, virtualInputSettings, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                //
                // Section 6
                //

                currentRowHeight = PdfReport.MIN_TABLE_ROW_HEIGHT;
                currentYPos = 5;
                secondLevelNumber = 1;

                firstLevelNumber++;

                CreateNewSection(firstLevelNumber, "Scaling", true, ref currentYPos, ref currentRowHeight);

                DataTable scalingSettingsTable;
                DataTable powerScalingSettingsTable;
                // Scaling is always the last section: 6 for most devices, 5 for PowerMonitor.
                CreateScalingSettingsTable(out scalingSettingsTable, out powerScalingSettingsTable);
                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Scaling Settings");
                // MIN_TABLE_ROW_HEIGHT is 10 here, so the widths are 40, 10, 10, 10, 10, 20, which
                // add up to 100.
                tempWidths = new List<float>(new float[] { 40, MIN_TABLE_ROW_HEIGHT, MIN_TABLE_ROW_HEIGHT, MIN_TABLE_ROW_HEIGHT, MIN_TABLE_ROW_HEIGHT, 20 });
                AddTable(sectionTitle, true, false, scalingSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                sectionTitle = string.Format("{0}.{1} {2}", firstLevelNumber, secondLevelNumber, "Power Scaling Settings");
                tempWidths = new List<float> { 50, 50 };
                AddTable(sectionTitle, true, false, powerScalingSettingsTable, ref currentYPos, ref currentRowHeight, tempWidths);
                secondLevelNumber++;

                // The path is placed in the result before the save. If SaveToFile or Close throws,
                // the catch below replaces it with the exception.
                e.Result = (string)e.Argument;
                // Writes to the path chosen in CreateReport. The document is closed only after a
                // successful save.
                ThisDocument.SaveToFile((string)e.Argument);
                ThisDocument.Close();
            }
            catch (Exception ex)
            {
                // A failure anywhere in the build is returned as the Exception object in e.Result
                // rather than thrown. The return still runs the finally block.
                e.Result = ex;
                return;
            }
            finally
            {
                // Runs after success, after failure and after the return in the catch. This sets
                // the event that CreateReport reset, so the next request can proceed.
                SessionData.PdfCreationEvent.Set();
            }
        }

        private void CreateReportBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #endregion
    }
}

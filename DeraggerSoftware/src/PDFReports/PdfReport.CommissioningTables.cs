/*
 * Builds the pieces of the commissioning report: a helper that starts a numbered, bookmarked PDF
 * section, and methods that fill DataTables with site details, the commissioning checklist, site
 * notes and installer measurements. CreateNewSection writes to the shared PdfCurrentSection,
 * PdfCurrentPage and PdfCurrentSectionBookmark fields and moves the caller's drawing cursor
 * through its ref parameters. The table builders only read the test documentation settings and
 * hand back DataTable objects, either as a return value or through out parameters; none of them
 * draws anything. Several tables use four columns so that two label and value pairs share one row.
 */
using PrinoZa.DeviceUtils;
using PrinoZa.FileUtils;
using DeraggerSoftware.Classes;
using Spire.Pdf;
using Spire.Pdf.Actions;
using Spire.Pdf.Bookmarks;
using Spire.Pdf.General;
using Spire.Pdf.Graphics;
using Spire.Pdf.Tables;
using System;
using System.Data;
using System.Drawing;


namespace DeraggerSoftware.PDFReports
{
    /// <summary>
    /// Class encapsulates the pdf test report.
    /// </summary>
    public partial class PdfReport
    {
        /// <summary>
        /// Adds a new A4 section, optionally starts a page in it, and draws the heading
        /// "sectionNumber. sectionTitle" at (x, y). It also adds a top-level bookmark that jumps to
        /// that spot. On return, y has moved below the heading, so the caller's next drawing starts
        /// under it. When createNewPage is false, the heading and bookmark go on whatever page
        /// PdfCurrentPage already holds.
        /// </summary>
        private void CreateNewSection(int sectionNumber, string sectionTitle, bool createNewPage, ref float x, ref float y)
        {
            // Any exception from the steps below ends the method with no error raised, and y keeps
            // whatever value it had reached.
            try
            {
                PdfUnitConvertor pdfConverter = new PdfUnitConvertor();
                PdfMargins topMargin = new PdfMargins();
                // 2.54 cm is one inch, which converts to 72 points for the top margin. The bottom
                // margin uses the same value.
                topMargin.Top = pdfConverter.ConvertUnits(2.54f, PdfGraphicsUnit.Centimeter, PdfGraphicsUnit.Point);
                topMargin.Bottom = topMargin.Top;
                // The side margins are 3.17 cm, which is about 89.9 points (3.17 / 2.54 * 72).
                topMargin.Left = pdfConverter.ConvertUnits(3.17f, PdfGraphicsUnit.Centimeter, PdfGraphicsUnit.Point);
                topMargin.Right = topMargin.Left;

                // Stored in the shared field so that later drawing code in the class works on this
                // section.
                PdfCurrentSection = ThisDocument.Sections.Add();

                // SetSectionTemplate gets the title before the number is prefixed, because the
                // numbering happens further down.
                SetSectionTemplate(PdfCurrentSection, PdfPageSize.A4, topMargin, sectionTitle, true);

                if (createNewPage)
                {
                    // The page is created only on request. Otherwise the heading is drawn on the
                    // page already held in PdfCurrentPage.
                    PdfCurrentPage = PdfCurrentSection.Pages.Add();
                }

                PdfBrush brush = PdfBrushes.Black;
                PdfTrueTypeFont font = new PdfTrueTypeFont(new Font("Arial", 12, FontStyle.Bold));
                PdfStringFormat format = new PdfStringFormat(PdfTextAlignment.Left);

                // For example, section 3 titled "Commissioning Checks" becomes "3. Commissioning
                // Checks". The same text is used for both the bookmark and the drawn heading.
                sectionTitle = string.Format("{0}. {1}", sectionNumber, sectionTitle);
                // The destination uses the current y value before it is advanced, so the bookmark
                // lands on the top edge of the heading, at the left of the page.
                PdfDestination destination = new PdfDestination(PdfCurrentPage, new PointF(0, y));

                // Bookmarks are added at document level, so each section heading becomes a
                // top-level entry.
                PdfCurrentSectionBookmark = ThisDocument.Bookmarks.Add(sectionTitle);
                PdfCurrentSectionBookmark.Color = Color.Black;
                PdfCurrentSectionBookmark.DisplayStyle = PdfTextStyle.Bold;
                PdfCurrentSectionBookmark.Action = new PdfGoToAction(destination);

                PdfCurrentPage.Canvas.DrawString(sectionTitle, font, brush, x, y, format);
                // Moves the cursor down by the measured height of the heading. The extra 5 points
                // on the next line leave a small gap before the content that follows.
                y += font.MeasureString(sectionTitle, format).Height;
                y += 5;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns a two-column Property/Value table of site details. The asset type row appears
        /// only when it has a value to show, and the serial number and firmware labels follow the
        /// branding.
        /// </summary>
        private DataTable CreateSiteSettingsTable()
        {
            int nAssetID;
            // The asset ID is read from SessionData.DeraggerSetting, while every other row comes
            // from Settings.
            string strAssetID = AssetIdentifiers.UNASSIGNED_STR;
            // An asset ID of "0" keeps the unassigned text. A value that is not a valid integer
            // also keeps it, because TryParse fails and strAssetID is left unchanged.
            if (SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID != 0.ToString())
            {
                if (int.TryParse(SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID, out nAssetID) == true)
                {
                    strAssetID = AssetIdentifiers.GetTextFromAssetID(nAssetID);
                }
            }

            DataTable dtSiteSettings = new DataTable("SiteSettings");
            dtSiteSettings.Columns.Add("Property", typeof(string));
            dtSiteSettings.Columns.Add("Value", typeof(string));
            dtSiteSettings.Rows.Add(new object[] { "Site Name", Settings.DeraggerTestDocumentation.ProjectName });
            // The "Asset Type" row is dropped only when the looked-up text is exactly "0". The
            // unassigned text is still listed.
            if(strAssetID != 0.ToString())
            {
                dtSiteSettings.Rows.Add(new object[] { "Asset Type", strAssetID });
            }
            dtSiteSettings.Rows.Add(new object[] { "Asset Number", Settings.DeraggerTestDocumentation.PumpNumber });
            dtSiteSettings.Rows.Add(new object[] { "Integrator ID", Settings.DeraggerTestDocumentation.IntegratorUserID });

            // DTC branding prefixes the serial number and firmware labels with "DTC", and other
            // branding uses "Deragger". The values are the same in both cases.
            if(LocalAppFiles.branding == LocalAppFiles.Branding.DTC)
            {
                dtSiteSettings.Rows.Add(new object[] { "DTC Serial Number", Settings.DeraggerTestDocumentation.SerialNumber });
                dtSiteSettings.Rows.Add(new object[] { "DTC Firmware Version", Settings.DeraggerTestDocumentation.FirmwareVersion });
            }
            else
            {
                dtSiteSettings.Rows.Add(new object[] { "Deragger Serial Number", Settings.DeraggerTestDocumentation.SerialNumber });
                dtSiteSettings.Rows.Add(new object[] { "Deragger Firmware Version", Settings.DeraggerTestDocumentation.FirmwareVersion });
            }

            return dtSiteSettings;
        }

        /// <summary>
        /// Fills two tables: a checklist with two checks per row, laid out as Description, Checked,
        /// Description, Checked, and a one-cell notes table. The DeviceIdentifier picks which
        /// checks are listed.
        /// </summary>
        private void CreateSiteCommissioningTable(out DataTable commissioningTests, out DataTable commissioningNotes)
        {
            commissioningTests = new DataTable("Commissioning Checks");
            commissioningNotes = new DataTable("Commissioning Notes");

            // DataTable column names must be unique, so the two description columns and the two
            // checked columns are told apart by their names. The Caption holds the shared header
            // text.
            DataColumn dataColumn = commissioningTests.Columns.Add("Description Column1" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Description";
            dataColumn = commissioningTests.Columns.Add("Checked Column1" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Checked";
            dataColumn = commissioningTests.Columns.Add("Description Column2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Description";
            dataColumn = commissioningTests.Columns.Add("Checked Column2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Checked";

            // The EC900 list has 8 rows. Its last row has only one check, so the second
            // description and checked cells are left as empty strings.
            if(DeviceIdentifier == DeviceID.DID_EC900)
            {
                commissioningTests.Rows.Add(new object[] {
                "Pump lifted and cleaned.", Settings.DeraggerTestDocumentation.PumpLiftedAndCleaned,
                "Motor Protection setup.", Settings.DeraggerTestDocumentation.MotorProtectionSetup});

                commissioningTests.Rows.Add(new object[] {
                "CT orientation checked.", Settings.DeraggerTestDocumentation.CurrentSensorOrientationChecked,
                "Well dimensions verified.", Settings.DeraggerTestDocumentation.WetWellDimensionsVerified});

                commissioningTests.Rows.Add(new object[] {
                "Level instrument calibrated.", Settings.DeraggerTestDocumentation.LevelInstrumentCalibrated,
                "Flow instrument calibrated.", Settings.DeraggerTestDocumentation.FlowInstrumentCalibrated});

                commissioningTests.Rows.Add(new object[] {
                "Run in Hand/Auto checked.", Settings.DeraggerTestDocumentation.PumpHandAutoTested,
                "Inputs/Outputs tested", Settings.DeraggerTestDocumentation.InputsAndOutputsTested});

                commissioningTests.Rows.Add(new object[] {
                "RalvoRa configuration sent.", Settings.DeraggerTestDocumentation.RalvoRaConfigurationSent,
                "Reset circuitry & periodic reset.", Settings.DeraggerTestDocumentation.PanelResetTested});

                commissioningTests.Rows.Add(new object[] {
                "Process levels confirmed.", Settings.DeraggerTestDocumentation.ProcessLevelsConfirmed,
                "GPS Coordinates confirmed.", Settings.DeraggerTestDocumentation.GPSCoordinatesConfirmed});

                commissioningTests.Rows.Add(new object[] {
                "Lamp indications are correct.", Settings.DeraggerTestDocumentation.LampIndicationsTested,
                "Operator present for training.", Settings.DeraggerTestDocumentation.OperatorPresentForTraining});

                commissioningTests.Rows.Add(new object[] {
                "Pumps runs efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested,
                "",""});
            }
            else if(DeviceIdentifier == DeviceID.DID_EC500 || DeviceIdentifier == DeviceID.DID_EC550mini)
            {
                commissioningTests.Rows.Add(new object[] {
                "Pump lifted and cleaned.", Settings.DeraggerTestDocumentation.PumpLiftedAndCleaned,
                "Motor Protection setup.", Settings.DeraggerTestDocumentation.MotorProtectionSetup});

                commissioningTests.Rows.Add(new object[] {
                "CT orientation checked.", Settings.DeraggerTestDocumentation.CurrentSensorOrientationChecked,
                "Well dimensions verified.", "n/a"});

                commissioningTests.Rows.Add(new object[] {
                "Run in Hand/Auto checked.", Settings.DeraggerTestDocumentation.PumpHandAutoTested,
                "Inputs/Outputs tested", Settings.DeraggerTestDocumentation.InputsAndOutputsTested});

                commissioningTests.Rows.Add(new object[] {
                "Clean on start tested.", Settings.DeraggerTestDocumentation.CleanOnStartTested,
                "Setpoint clean check.", Settings.DeraggerTestDocumentation.CurrentSetPointCleanTested});

                // Only the label changes with branding: "Anti-Clogging" for DTC and "Anti-Ragging"
                // otherwise. Both read the AntiRaggingSetup setting.
                if(LocalAppFiles.branding == LocalAppFiles.Branding.DTC)
                {
                    commissioningTests.Rows.Add(new object[] {
                    "Anti-Clogging setup and tested.", Settings.DeraggerTestDocumentation.AntiRaggingSetup,
                    "Pumps runs efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested});
                }
                else
                {
                    commissioningTests.Rows.Add(new object[] {
                    "Anti-Ragging setup and tested.", Settings.DeraggerTestDocumentation.AntiRaggingSetup,
                    "Pumps runs efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested});
                }

                commissioningTests.Rows.Add(new object[] {
                "RalvoRa configuration sent.", "n/a",
                "Reset circuitry & periodic reset.", Settings.DeraggerTestDocumentation.PanelResetTested});

                commissioningTests.Rows.Add(new object[] {
                "Process levels confirmed.", "n/a",
                "GPS Coordinates confirmed.", "n/a"});

                commissioningTests.Rows.Add(new object[] {
                "Lamp indications are correct.", Settings.DeraggerTestDocumentation.LampIndicationsTested,
                "Operator present for training.", Settings.DeraggerTestDocumentation.OperatorPresentForTraining});
            }
            else
            {
                commissioningTests.Rows.Add(new object[] {
                "Pump lifted and cleaned.", Settings.DeraggerTestDocumentation.PumpLiftedAndCleaned,
                "Motor Protection setup.", Settings.DeraggerTestDocumentation.MotorProtectionSetup});

                commissioningTests.Rows.Add(new object[] {
                "CT orientation checked.", Settings.DeraggerTestDocumentation.CurrentSensorOrientationChecked,
                "Well dimensions verified.", Settings.DeraggerTestDocumentation.WetWellDimensionsVerified});

                commissioningTests.Rows.Add(new object[] {
                "Level instrument calibrated.", Settings.DeraggerTestDocumentation.LevelInstrumentCalibrated,
                "Flow instrument calibrated.", Settings.DeraggerTestDocumentation.FlowInstrumentCalibrated});

                commissioningTests.Rows.Add(new object[] {
                "Run in Hand/Auto checked.", Settings.DeraggerTestDocumentation.PumpHandAutoTested,
                "Inputs/Outputs tested", Settings.DeraggerTestDocumentation.InputsAndOutputsTested});

                commissioningTests.Rows.Add(new object[] {
                "Wet well clean tested.", Settings.DeraggerTestDocumentation.WetWellCleanSetAndTested,
                "Dry well protection tested.", Settings.DeraggerTestDocumentation.DryWellProtectionTested});

                commissioningTests.Rows.Add(new object[] {
                "Clean on start tested.", Settings.DeraggerTestDocumentation.CleanOnStartTested,
                "Setpoint clean check.", Settings.DeraggerTestDocumentation.CurrentSetPointCleanTested});

                if (LocalAppFiles.branding == LocalAppFiles.Branding.DTC)
                {
                    commissioningTests.Rows.Add(new object[] {
                    "Anti-Clogging setup and tested.", Settings.DeraggerTestDocumentation.AntiRaggingSetup,
                    "Pumps runs efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested});
                }
                else
                {
                    commissioningTests.Rows.Add(new object[] {
                    "Anti-Ragging setup and tested.", Settings.DeraggerTestDocumentation.AntiRaggingSetup,
                    "Pumps runs efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested});
                }

                commissioningTests.Rows.Add(new object[] {
                "RalvoRa configuration sent.", Settings.DeraggerTestDocumentation.RalvoRaConfigurationSent,
                "Reset circuitry & periodic reset.", Settings.DeraggerTestDocumentation.PanelResetTested});

                commissioningTests.Rows.Add(new object[] {
                "Process levels confirmed.", Settings.DeraggerTestDocumentation.ProcessLevelsConfirmed,
                "GPS Coordinates confirmed.", Settings.DeraggerTestDocumentation.GPSCoordinatesConfirmed});

                commissioningTests.Rows.Add(new object[] {
                "Lamp indications are correct.", Settings.DeraggerTestDocumentation.LampIndicationsTested,
                "Operator present for training.", Settings.DeraggerTestDocumentation.OperatorPresentForTraining});
            }

            // The notes table has a single column and a single row.
            commissioningNotes.Columns.Add("Site Notes" + Environment.NewLine, typeof(string));
            string siteNotes = Settings.DeraggerTestDocumentation.SiteNotes;
            // Only an exact empty string is replaced with "None". Any other text, whitespace
            // included, is written as it stands.
            if(siteNotes == string.Empty)
            {
                siteNotes = "None";
            }
            commissioningNotes.Rows.Add(new object[] { siteNotes });
        }

        /// <summary>
        /// Builds a four-column table that pairs each measurement label with its value, two pairs
        /// per row. Ten installer readings fill five rows.
        /// </summary>
        private void CreateCommissioningMeasurementsTable(out DataTable commissioningMeasurements)
        {
            commissioningMeasurements = new DataTable("ComissioningMeasurements");
            
            // The short names M1, V1, M2 and V2 keep the column names unique, while the captions
            // repeat "Measurement" and "Value".
            DataColumn dataColumn = commissioningMeasurements.Columns.Add("M1" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Measurement";
            dataColumn = commissioningMeasurements.Columns.Add("V1" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Value";
            dataColumn = commissioningMeasurements.Columns.Add("M2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Measurement";
            dataColumn = commissioningMeasurements.Columns.Add("V2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Value";

            // The "0.0" format rounds to one decimal place, so 12.345 becomes "12.3" and 7 becomes
            // "7.0". string.Format uses the current culture, so the decimal separator follows it.
            string currentL1 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL1);
            string currentL2 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL2);
            string currentL3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL3);
            string voltageL1L2 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL1L2);
            string voltageL2L3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL2L3);
            string voltageL1L3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL1L3);
            string powerL1 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.ActivePowerL1);
            string powerL2 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.ActivePowerL2);
            string powerL3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.ActivePowerL3);
            // The current imbalance is formatted the same way, and its percent unit appears only
            // in the row label.
            string currentImbalance = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.AverageCurrentImbalance);
            // The readings fill the rows in order: L1 to L3 currents, then the three line-to-line
            // voltages, then the three phase powers, and finally the imbalance, which shares the
            // last row with the L3 power.
            commissioningMeasurements.Rows.Add(new object[]
            {
                "Current Clamp L1(A)", currentL1, "Current Clamp L2(A)", currentL2
            });

            commissioningMeasurements.Rows.Add(new object[]
            {
                "Current Clamp L3(A)", currentL3, "Voltage Meter L1-L2 (V)", voltageL1L2
            });

            commissioningMeasurements.Rows.Add(new object[]
            {
                "Voltage Meter L2-L3 (V)", voltageL2L3, "Voltage Meter L1-L3 (V)", voltageL1L3
            });

            commissioningMeasurements.Rows.Add(new object[]
            {
                "Power whilst running L1 (kW)", powerL1, "Power whilst running L2 (kW)", powerL2
            });

            commissioningMeasurements.Rows.Add(new object[]
            {
                "Power whilst running L3 (kW)", powerL3, "Average current imbalance (%)", currentImbalance
            });
        }

        /// <summary>
        /// Builds a one-row table holding the three installer-measured phase currents. The first
        /// column's caption names the measurement, and its cell is left empty.
        /// </summary>
        private void CreateCurrentClampMeasurementTable(out DataTable currentClampMeasurements)
        {
            currentClampMeasurements = new DataTable("Current Clamp");

            DataColumn dataColumn = currentClampMeasurements.Columns.Add("Description" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Current clamp measurement(A)";
            dataColumn = currentClampMeasurements.Columns.Add("L1" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L1";
            dataColumn = currentClampMeasurements.Columns.Add("L2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L2";
            dataColumn = currentClampMeasurements.Columns.Add("L3" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L3";

            // Each current is rounded to one decimal place with the same "0.0" format used in the
            // combined measurements table.
            string currentL1 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL1);
            string currentL2 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL2);
            string currentL3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredCurrentL3);

            // The empty first cell sits under the caption "Current clamp measurement(A)", so the
            // row shows only the L1, L2 and L3 readings.
            currentClampMeasurements.Rows.Add(new object[]
            {
                "", currentL1, currentL2, currentL3
            });
        }

        /// <summary>
        /// Builds a one-row table of the three line-to-line voltages, using the same layout as the
        /// current clamp table: an empty description cell followed by one value per pair of lines.
        /// </summary>
        private void CreateVoltageMeterMeasurementTable(out DataTable voltageMeterMeasurements)
        {
            voltageMeterMeasurements = new DataTable("Voltage Meter");

            DataColumn dataColumn = voltageMeterMeasurements.Columns.Add("Description" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "Voltage measurement(V)";
            dataColumn = voltageMeterMeasurements.Columns.Add("L1-L2" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L1-L2";
            dataColumn = voltageMeterMeasurements.Columns.Add("L2-L3" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L2-L3";
            dataColumn = voltageMeterMeasurements.Columns.Add("L1-L3" + Environment.NewLine, typeof(string));
            dataColumn.Caption = "L1-L3";

            // The values are rounded to one decimal place, and their order (L1-L2, L2-L3, L1-L3)
            // matches the column order set above.
            string voltageL1L2 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL1L2);
            string voltageL2L3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL2L3);
            string voltageL1L3 = string.Format("{0:0.0}", Settings.DeraggerTestDocumentation.InstallerMeasuredVoltageL1L3);

            voltageMeterMeasurements.Rows.Add(new object[]
            {
                "", voltageL1L2, voltageL2L3, voltageL1L3
            });
        }

        /// <summary>
        /// Builds a two-column checklist with one test per row, eight rows, regardless of device or
        /// branding. It includes a row for the motor trip at 10% of FLC. The notes table is built
        /// the same way as in CreateSiteCommissioningTable.
        /// </summary>
        private void SAVEDCreateSiteCommissioningTable(out DataTable commissioningTests, out DataTable commissioningNotes)
        {
            commissioningTests = new DataTable("Commissioning Tests");
            commissioningNotes = new DataTable("Commissioning Notes");

            // Each column here has a distinct name and no separate Caption.
            commissioningTests.Columns.Add("Test Description" + Environment.NewLine, typeof(string));
            commissioningTests.Columns.Add("Tested" + Environment.NewLine, typeof(string));
            commissioningTests.Rows.Add(new object[] { "Clean on start", Settings.DeraggerTestDocumentation.CleanOnStartTested });
            commissioningTests.Rows.Add(new object[] { "Run pump in hand && auto. Check operation.", Settings.DeraggerTestDocumentation.PumpHandAutoTested });
            commissioningTests.Rows.Add(new object[] { "Ensure pump is running efficiently after clean.", Settings.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested });
            commissioningTests.Rows.Add(new object[] { "Reduce FLC to 10% of actual FLC. Ensure trip.", Settings.DeraggerTestDocumentation.MotorTripOn10PercentFLC });
            commissioningTests.Rows.Add(new object[] { "Press panel door reset. Confirm unit reset.", Settings.DeraggerTestDocumentation.PanelResetTested });
            commissioningTests.Rows.Add(new object[] { "Reduce SP below pump current. Ensure clean.", Settings.DeraggerTestDocumentation.CurrentSetPointCleanTested });
            commissioningTests.Rows.Add(new object[] { "Ensure all lamp indications are correct.", Settings.DeraggerTestDocumentation.LampIndicationsTested });
            commissioningTests.Rows.Add(new object[] { "Operator present for training.", Settings.DeraggerTestDocumentation.OperatorPresentForTraining });

            commissioningNotes.Columns.Add("Site Notes" + Environment.NewLine, typeof(string));
            string siteNotes = Settings.DeraggerTestDocumentation.SiteNotes;
            // As in the main checklist, only an exact empty string becomes "None".
            if(siteNotes == string.Empty)
            {
                siteNotes = "None";
            }

            commissioningNotes.Rows.Add(new object[] { siteNotes });
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Curelog_Viewer.Tests
{
    /// <summary>
    /// The program started in English with the device stand-in serving stubs/device/sample.json.
    /// </summary>
    public sealed class ConnectedProgram : IDisposable
    {
        internal readonly Device Device = new Device(Device.Sample);
        public readonly Form1 Form;
        /// <summary>
        /// Both values are captured straight after loading, because the tests later tick rows and
        /// switch languages on this same form.
        /// </summary>
        public string[] FirstDrawn;
        public object TotalRow;

        public ConnectedProgram()
        {
            Form = App.Start("en");
            // Blocks for at most 120 seconds, until b_Speichern is enabled, so every test starts
            // with all the device's measurements loaded.
            App.Loaded(Form);
            Ui.Run(() =>
            {
                FirstDrawn = App.SeriesNames(Form);
                // The dose table's first row header is read now because the language test rewrites
                // it later.
                TotalRow = Member.Get<DataGridView>(Member.Get<MeasumentDisplay>(Form, "_measumentDisplayAkt"), "dGV_DoseMax").Rows[0].HeaderCell.Value;
            });
        }

        public void Dispose()
        {
            // The form is stopped first. App.Stop disconnects the logger and waits for the loading
            // worker before the device it reads from goes away.
            App.Stop(Form);
            Device.Dispose();
        }
    }

    public class ConnectedTests : IClassFixture<ConnectedProgram>
    {
        private readonly Form1 form;
        private readonly MeasurmentTabel table;
        private readonly MeasumentDisplay display;
        private readonly Chart chart;

        /// <summary>
        /// xUnit builds a new instance for each test but passes it the one shared fixture, so these
        /// fields all point at the same live controls.
        /// </summary>
        public ConnectedTests(ConnectedProgram program)
        {
            form = program.Form;
            table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
            display = Member.Get<MeasumentDisplay>(form, "_measumentDisplayAkt");
            chart = display.chart1;
            firstDrawn = program.FirstDrawn;
            totalRow = program.TotalRow;
        }

        private readonly string[] firstDrawn;
        private readonly object totalRow;

        [Fact]
        public void Download_ShowsEveryMeasurementOfTheDeviceAndDrawsTheFirst()
        {
            // The value lists of sample.json: measurement 1 holds the first four, one per channel.
            double[][] values = Regex.Matches(Device.Sample, @"\[([-0-9., ]+)\]").Cast<Match>()
                .Select(m => m.Groups[1].Value.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            Ui.Run(() =>
            {
                Assert.Equal(new[] { "M1 / UVA", "M1 / UVB", "M1 / UVC", "M1 / UVV", "M1 / Total" }, firstDrawn);
                Assert.Equal("Total", totalRow);
                Assert.Equal(new[] { "All channels", "UVA", "UVB", "UVC", "UVV" }, display.tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text));
                // One row per measurement of the device, M1 to M3.
                Assert.Equal(3, table.dGV_MeasSelection.Rows.Count);
                // Column 1 holds the tick box, so it is left out of the checked columns.
                Assert.Equal(new object[] { "M1", "30.11.2026", "09:12:05", "5.0", 40, "820.100", "654.257" },
                    new[] { 0, 2, 3, 4, 5, 6, 7 }.Select(c => table.dGV_MeasSelection[c, 0].Value));
                Assert.Equal("M3", table.dGV_MeasSelection[0, 2].Value);
                // Each of channels 0 to 3 of the first measurement must match its own value list
                // point by point, within 0.002.
                for (int ch = 0; ch < 4; ch++)
                    for (int i = 0; i < values[ch].Length; i++)
                        Assert.Equal(values[ch][i], SGlobals._messdat[0].MeasSeries[ch].Points[i].YValues[0], 0.002);
            });
        }

        [Fact]
        public void TickingRows_ShowsOneWholeMeasurementOrTheSumsOfSeveral()
        {
            Ui.Run(() =>
            {
                // Ticking a single row draws its four channels and their total.
                App.Tick(form, 1);
                Assert.Equal(new[] { 1 }, SGlobals.mesIndexe);
                Assert.Equal(new[] { "M2 / UVA", "M2 / UVB", "M2 / UVC", "M2 / UVV", "M2 / Total" }, App.SeriesNames(form));

                // With two rows ticked, only the Total series of each is drawn on the All channels
                // tab.
                App.Tick(form, 0, 2);
                Assert.Equal(new[] { 0, 2 }, SGlobals.mesIndexe);
                Assert.Equal(new[] { "M1 / Total", "M3 / Total" }, App.SeriesNames(form));

                // Tab 2 is UVB, so each ticked measurement shows its UVB curve. Selecting tab 0
                // again leaves the shared form as the other tests expect it.
                display.tabControl1.SelectedIndex = 2;
                Assert.Equal(new[] { "M1 / UVB", "M3 / UVB" }, App.SeriesNames(form));
                display.tabControl1.SelectedIndex = 0;
            });
        }

        [Fact]
        public void Zoom_LimitsDoseAndPeakToTheVisibleRange()
        {
            Ui.Run(() =>
            {
                App.Tick(form, 0);
                Axis x = chart.ChartAreas[0].AxisX;
                DataGridView doses = Member.Get<DataGridView>(display, "dGV_DoseMax");
                Series uva = chart.Series[0];
                // Gives the expected peak and dose for a range. Peak is the largest UVA value
                // strictly inside it, and dose is the sum of those values times the sample
                // spacing, both with three decimals. At 40 samples per second the spacing is 0.025
                // s, so ten visible values of 2.0 sum to 20 and give a dose of 0.500.
                Func<double, double, string[]> expected = (min, max) =>
                {
                    double[] visible = uva.Points.Where(p => p.XValue > min && p.XValue < max).Select(p => p.YValues[0]).ToArray();
                    double spacing = uva.Points[1].XValue - uva.Points[0].XValue;
                    return new[] { visible.Max().ToString("F3"), (visible.Sum() * spacing).ToString("F3") };
                };

                // As the chart reports a selection of 2.0 to 2.5 s.
                x.ScaleView.Zoom(2.0, 2.5);
                // The handler is raised by hand, as the chart raises it after a user's selection.
                Member.Call(display, "chart1_AxisViewChanged", chart, new ViewEventArgs());
                // The bound 2.501 lets the sample at exactly 2.5 count, while the one at 2.0 stays
                // out.
                Assert.Equal(expected(2.0, 2.501), new[] { doses[0, 1].Value, doses[1, 1].Value });

                // A right click resets the view, so the values cover the whole axis from Minimum
                // to Maximum.
                Member.Call(display, "chart1_MouseClick", chart, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                Assert.Equal(expected(x.Minimum, x.Maximum), new[] { doses[0, 1].Value, doses[1, 1].Value });

                x.ScaleView.Zoom(1.0, 1.5);
                // The zoom button brings the view back to the full axis.
                Member.Click(display, "b_zom_Click");
                Assert.Equal(x.Maximum, x.ScaleView.ViewMaximum);
            });
        }

        [Fact]
        public void AxisSettings_FixedAndAutomaticLimitsReachTheChart()
        {
            Axis x = chart.ChartAreas[0].AxisX;
            Ui.Run(() => App.Tick(form, 0));
            // The answer is armed before the click that opens the modal dialog, because the click
            // does not return until the dialog closes. The limit is typed with a decimal comma and
            // must arrive as 3.5.
            App.AnswerAxisDialog("rB_MaxXFest", "tB_XMax", "3,5");
            Ui.Run(() =>
            {
                Member.Click(display, "b_Axis_Click");
                Assert.Equal(3.5, x.Maximum);
            });
            App.AnswerAxisDialog("rB_MaxXAuto", null, null);
            Ui.Run(() =>
            {
                Member.Click(display, "b_Axis_Click");
                // Automatic is the end of the longest curve drawn: 200 samples at 40 per second.
                Assert.Equal(199 / 40.0, x.Maximum);
            });
            // Abort leaves the typed limit of 3 unapplied, so the maximum stays at the automatic
            // value.
            App.AnswerAxisDialog("rB_MaxXFest", "tB_XMax", "3", DialogResult.Abort);
            Ui.Run(() =>
            {
                Member.Click(display, "b_Axis_Click");
                Assert.Equal(199 / 40.0, x.Maximum);
                Assert.Equal(new[] { true, true }, x.Tag);
            });
        }

        [Fact]
        public void Offsets_SetAlignToTheMiddleAndDelete()
        {
            Ui.Run(() =>
            {
                App.Tick(form, 0, 1);
                Member.Get<NumericUpDown>(display, "nUD_Offset").Value = 2.5m;
                // The offset reaches only the ticked measurements. Rows 0 and 1 read 2.5, row 2
                // stays 0.0, and the first point of measurement 2 moves from 0 to 2.5 s.
                Member.Click(display, "b_offsetSet_Click");
                Assert.Equal(new object[] { "2.5", "2.5", "0.0" }, Enumerable.Range(0, 3).Select(r => table.dGV_Offset[0, r].Value));
                Assert.Equal(2.5, SGlobals._messdat[1].MeasSeries[0].Points[0].XValue, 6);

                // The middle is read before the click that moves the curves.
                double middle = chart.ChartAreas[0].AxisX.Maximum / 2;
                Member.Click(display, "b_offsetMax_Click");
                // The offset is rounded to 0.1 s.
                Assert.Equal(middle, SGlobals._messdat[0].MeasSeries[4].Points.FindMaxByValue("Y").XValue, 0.05);

                // Deleting returns every row to 0.0 and puts the curves back at time 0.
                Member.Click(display, "b_offsetDelete_Click");
                Assert.Equal(new object[] { "0.0", "0.0", "0.0" }, Enumerable.Range(0, 3).Select(r => table.dGV_Offset[0, r].Value));
                Assert.Equal(0, SGlobals._messdat[0].MeasSeries[0].Points[0].XValue);
            });
        }

        [Fact]
        public void Export_WritesTheProtocolAndAsksBeforeReplacingAFile()
        {
            string folder = App.NewFolder();
            // The name is built from the first measurement's date and time (30.11.2026 09:12:05)
            // and the serial number 21042.
            string name = "20261130_091205_MeasProtocol_Curlog21042.csv";
            Ui.Run(() =>
            {
                App.Tick(form, 0);
                Member.Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
            });
            // The folder browser is answered OK with the path set above. No file exists yet, so no
            // question follows.
            Ui.Answer(Ui.FileDialog, DialogResult.OK);
            Ui.Run(() => Member.Click(form, "B_Speichern_Click"));
            string[] lines = File.ReadAllLines(Path.Combine(folder, name));
            Assert.Equal(name, lines[0]);
            Assert.Equal("Serial number;21042", lines[5]);
            Assert.Equal("Number of channels;4", lines[10]);
            Assert.Equal("Channel 1;UVA", lines[12]);
            Assert.Equal("Sampling rate; 40", lines[23]);
            Assert.Equal("Time [s];CH UVA [mW/cm²];CH UVB [mW/cm²];CH UVC [mW/cm²];CH UVV [mW/cm²];Summe [mW/cm²]", lines[34]);
            // 35 header lines (0 to 34), then one line for each of the 200 samples.
            Assert.Equal(35 + 200, lines.Length);
            // A data line holds the time, the four channels and their sum: six fields.
            Assert.Equal(6, lines[35 + 100].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length);

            Ui.Answer(Ui.FileDialog, DialogResult.OK);
            // The second save finds the file already there and asks. No keeps the old file and
            // writes a copy with the Copy_ prefix.
            Ui.Answer(Ui.MessageBox, DialogResult.No);
            Ui.Run(() => Member.Click(form, "B_Speichern_Click"));
            Assert.True(File.Exists(Path.Combine(folder, "Copy_" + name)));
        }

        [Fact]
        public void LanguageMenu_SwitchesEveryTextAtOnce()
        {
            // English is restored even when an assertion fails, because the other tests share this
            // form and expect English texts.
            try
            {
                Ui.Run(() =>
                {
                    App.Tick(form, 0);
                    Member.Click(form, "b_languageDE_Click");
                    Assert.Equal("Trennen", Member.Get<Button>(form, "b_Connect").Text);
                    Assert.Equal("   Verbunden   ", SGlobals._statusLabelBottom.tSSL_Connect.Text);
                    Assert.Equal("Datum", table.dGV_MeasSelection.Columns[2].HeaderText);
                    Assert.Equal("Gesamt", Member.Get<DataGridView>(display, "dGV_DoseMax").Rows[0].HeaderCell.Value);
                    Assert.Equal("M1 / Gesamt", SGlobals._messdat[0].MeasSeries[4].Name);
                    // The choice is also kept in the settings, not only in the window.
                    Assert.False(Properties.Settings.Default.isEnglish);
                });
            }
            finally
            {
                Ui.Run(() => Member.Click(form, "b_languageEN_Click"));
            }
            Ui.Run(() =>
            {
                Assert.Equal("Disconnect", Member.Get<Button>(form, "b_Connect").Text);
                Assert.Equal("Date", table.dGV_MeasSelection.Columns[2].HeaderText);
                Assert.Equal("Total", Member.Get<DataGridView>(display, "dGV_DoseMax").Rows[0].HeaderCell.Value);
                Assert.True(Properties.Settings.Default.isEnglish);
            });
        }

        [Fact]
        public void Reference_OnlyFromTheConnectedDevice_AndDeletedFromTheTable()
        {
            string file = Path.Combine(App.NewFolder(), "reference.csv");
            OpenFileDialog open = Member.Get<OpenFileDialog>(form, "openFileDialog1");
            ToolStripItem delete = table.cMS_DeleteRefMeas.Items[0];

            // A protocol whose serial number differs from the connected device's 21042 is refused
            // and adds no row.
            File.WriteAllText(file, App.Protocol("55555", new[] { "UVA", "UVB", "UVC", "UVV" }, 0, 30));
            Ui.Run(() => open.FileName = file);
            Ui.Answer(Ui.FileDialog, DialogResult.OK);
            Ui.Run(() =>
            {
                Member.Click(form, "B_RefMeas_Click");
                Assert.Equal("Error while loading the reference.", Member.StatusText);
                Assert.Equal(3, table.dGV_MeasSelection.Rows.Count);
            });

            // With the device's own serial number, the reference is added as a fourth row named
            // RefM4.
            File.WriteAllText(file, App.Protocol("21042", new[] { "UVA", "UVB", "UVC", "UVV" }, 0, 30));
            Ui.Answer(Ui.FileDialog, DialogResult.OK);
            Ui.Run(() =>
            {
                Member.Click(form, "B_RefMeas_Click");
                Assert.Equal("RefM4", table.dGV_MeasSelection[0, 3].Value);
                Assert.True(SGlobals._messdat[3].isRefMeas);

                // The menu's Tag picks the row to delete. Row 1 is a device measurement, so the
                // delete fails and all four entries stay.
                table.cMS_DeleteRefMeas.Tag = 1;
                delete.PerformClick();
                Assert.Equal("Error while deleting the reference.", Member.StatusText);
                Assert.Equal(4, SGlobals._messdat.Count);

                // Row 3 is the reference, and deleting it removes its row from both tables.
                table.cMS_DeleteRefMeas.Tag = 3;
                delete.PerformClick();
                Assert.Equal(3, table.dGV_MeasSelection.Rows.Count);
                Assert.Equal(3, table.dGV_Offset.Rows.Count);
                Assert.DoesNotContain(SGlobals._messdat, m => m.isRefMeas);
            });
        }
    }
}

/*
 * Starts Form1 with no device attached and checks what the program does on its own. That covers
 * the start state in both languages, the help and device dialogs, the screenshot, the axis limits
 * and loading a reference file offline. Two tests run the program twice with ProgramProcess.Run in
 * the same home folder, so the second run sees what the first one saved. Every test that starts
 * the form stops it in a finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Curelog_Viewer.Tests
{
    /// <summary>
    /// The program started with no device.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Each row gives the expected status, connection text and button label for one system
        /// language. The status is matched by prefix only.
        /// </summary>
        [Theory]
        [InlineData("en", "No device found!", " not connected ", "Connect")]
        [InlineData("de", "Kein Gerät gefunden!", "nicht Verbunden", "Verbinden")]
        public void StartWithoutDevice_ReportsItInTheSystemsLanguage(string culture, string status, string state, string connect)
        {
            Form1 form = App.Start(culture);
            try
            {
                Ui.Run(() =>
                {
                    Assert.StartsWith("Curelog Viewer V ", form.Text);
                    Assert.StartsWith(status, Member.StatusText);
                    Assert.Equal(state, SGlobals._statusLabelBottom.tSSL_Connect.Text);
                    // Pink marks the unconnected state, against light green once a device is
                    // connected.
                    Assert.Equal(Color.LightPink, SGlobals._statusLabelBottom.tSSL_Connect.BackColor);
                    Assert.Equal(connect, Member.Get<Button>(form, "b_Connect").Text);
                });
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void SavedEnglishChoice_StartsEnglishOnAGermanSystem()
        {
            // The same folder is used for both runs, so the language choice saved in the first run
            // is read by the second.
            string home = App.NewFolder();
            ProgramProcess.Run(home, () =>
            {
                Form1 form = Ui.Main("de");
                Ui.Run(() =>
                {
                    Assert.Equal("Verbinden", Member.Get<Button>(form, "b_Connect").Text);
                    // Choosing English from the menu on a German system is what must persist.
                    SGlobals._statusLabelBottom.tSMI_English.PerformClick();
                });
            });
            ProgramProcess.Run(home, () =>
            {
                Form1 form = Ui.Main("de");
                Ui.Run(() =>
                {
                    // Although the system is German, the saved choice wins for the button, the
                    // menu check marks and the status text.
                    Assert.Equal("Connect", Member.Get<Button>(form, "b_Connect").Text);
                    Assert.True(SGlobals._statusLabelBottom.tSMI_English.Checked);
                    Assert.False(SGlobals._statusLabelBottom.tSMI_German.Checked);
                    Assert.StartsWith("No device found!", Member.StatusText);
                });
            });
        }

        [Fact]
        public void Help_ShowsAddressAndContactInTheCurrentLanguage()
        {
            Form1 form = App.Start("en");
            try
            {
                string english = null, german = null;
                // Records the title and info text joined by "|", then closes the dialog. The
                // language is switched between the two openings.
                Ui.Answer(f => f is Info, f => { english = f.Text + "|" + ((Info)f).rTB_Infos.Text; f.Close(); });
                Ui.Run(() => Member.Click(form, "b_Help_Click"));
                Ui.Run(() => Member.Click(form, "b_languageDE_Click"));
                Ui.Answer(f => f is Info, f => { german = f.Text + "|" + ((Info)f).rTB_Infos.Text; f.Close(); });
                Ui.Run(() => Member.Click(form, "b_Help_Click"));

                Assert.StartsWith("Help|Example Instruments GmbH", english);
                Assert.Contains("If you have any questions", english);
                Assert.StartsWith("Hilfe|Example Instruments GmbH", german);
                Assert.Contains("Sollten Sie Fragen haben", german);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void Screenshot_SavesTheActiveWindowAsPng()
        {
            string file = Path.Combine(App.NewFolder(), "window.png");
            Form1 form = App.Start("en");
            try
            {
                Ui.Run(() =>
                {
                    // The form is focused so it is the active window when the screenshot is taken.
                    Ui.Focus(form);
                    Member.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
                });
                Ui.Answer(Ui.FileDialog, DialogResult.OK);
                Ui.Run(() => Member.Click(form, "b_picture_Click"));
                using (Image image = Image.FromFile(file))
                {
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                    // The saved image must be PNG and exactly the size of the form.
                    Assert.Equal(form.Size, image.Size);
                }
            }
            finally
            {
                App.Stop(form);
                File.Delete(file);
            }
        }

        [Fact]
        public void VendorLink_AsksTheSystemToOpenTheWebPage()
        {
            Ui.Run(() =>
            {
                // The dialog is built directly, without a main form.
                using (CureLog dialog = new CureLog())
                {
                    // This machine has no browser, so the system's answer is that it found none.
                    Assert.Throws<Win32Exception>(() => Member.Call(dialog, "linkLabel1_LinkClicked", null, null));
                    // LinkVisited is true even though opening the page threw, so it is set before
                    // the open is attempted.
                    Assert.True(Member.Get<LinkLabel>(dialog, "linkLabel1").LinkVisited);
                }
            });
        }

        [Fact]
        public void AxisLimits_IgnoreAReversedRangeAndComeBackAfterARestart()
        {
            string home = App.NewFolder();
            ProgramProcess.Run(home, () =>
            {
                MeasumentDisplay display = Member.Get<MeasumentDisplay>(Ui.Main("en"), "_measumentDisplayAkt");
                // First a fixed maximum of 3 is set. Then a fixed minimum of 5, above that
                // maximum, must be ignored, leaving the range at 0 to 3.
                App.AnswerAxisDialog("rB_MaxXFest", "tB_XMax", "3");
                Ui.Run(() => Member.Click(display, "b_Axis_Click"));
                App.AnswerAxisDialog("rB_MinXFest", "tB_XMin", "5");
                Ui.Run(() =>
                {
                    Member.Click(display, "b_Axis_Click");
                    Assert.Equal(0, display.chart1.ChartAreas[0].AxisX.Minimum);
                    Assert.Equal(3, display.chart1.ChartAreas[0].AxisX.Maximum);
                });
            });
            ProgramProcess.Run(home, () =>
            {
                // In the second run the limit comes back from the saved settings. X, whose limits
                // were set in the dialog, reloads its Tag as two false flags, while untouched Y
                // keeps two true flags.
                MeasumentDisplay display = Member.Get<MeasumentDisplay>(Ui.Main("en"), "_measumentDisplayAkt");
                Ui.Run(() =>
                {
                    Assert.Equal(3, display.chart1.ChartAreas[0].AxisX.Maximum);
                    Assert.Equal(new[] { false, false }, display.chart1.ChartAreas[0].AxisX.Tag);
                    Assert.Equal(new[] { true, true }, display.chart1.ChartAreas[0].AxisY.Tag);
                });
            });
        }

        [Fact]
        public void ReferenceOffline_LoadsWithTheFilesChannelsAndOffset()
        {
            string file = Path.Combine(App.NewFolder(), "reference.csv");
            // The file's channels VIS and IR differ from any device, so the loaded channel names
            // must come from the file.
            File.WriteAllText(file, App.Protocol("999", new[] { "VIS", "IR" }, 1.5, 20));
            Form1 form = App.Start("en");
            try
            {
                MeasurmentTabel table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
                Ui.Run(() => Member.Get<OpenFileDialog>(form, "openFileDialog1").FileName = file);
                Ui.Answer(Ui.FileDialog, DialogResult.OK);
                Ui.Run(() =>
                {
                    Member.Click(form, "B_RefMeas_Click");
                    // With no measurements, the reference takes the first row as RefM1, and its
                    // sum series is drawn in dark green.
                    Assert.Equal("RefM1", table.dGV_MeasSelection[0, 0].Value);
                    Assert.Equal(new[] { "VIS", "IR" }, SGlobals.chNames);
                    Assert.Equal(new[] { "RefM1 / VIS", "RefM1 / IR", "RefM1 / Total" }, App.SeriesNames(form));
                    Assert.Equal(Color.DarkGreen, SGlobals._messdat[0].MeasSeries[2].Color);
                    // The 1.5 offset shifts the first point and is shown in offset grid row 0.
                    Assert.Equal(1.5, SGlobals._messdat[0].MeasSeries[0].Points[0].XValue, 6);
                    Assert.Equal("1.5", table.dGV_Offset[0, 0].Value);
                });

                // Overwrites the file with a header of only two lines, which must fail to load.
                File.WriteAllText(file, "ref.csv\r\nProtocol date (dd.mm.yyyy); 01.12.2026\r\n");
                Ui.Answer(Ui.FileDialog, DialogResult.OK);
                Ui.Run(() =>
                {
                    Member.Click(form, "B_RefMeas_Click");
                    Assert.Equal("Error while loading the reference.", Member.StatusText);
                    // The failed load adds no row, so the first reference stays the only one.
                    Assert.Equal(1, table.dGV_MeasSelection.Rows.Count);
                });
            }
            finally
            {
                App.Stop(form);
                File.Delete(file);
            }
        }
    }
}

/*
 * Drives the main form through whole device sessions, each with its own Device built from the
 * TwoChannels or OneChannel description. Many tests edit one field of that description by string
 * replacement. The Device is always created before App.Start so the program finds it while
 * starting. Each test ends with App.Stop in a finally block before the Device is disposed. The
 * tests check private members through Member.Get and the static SGlobals state, which must be
 * empty again after a session ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Curelog_Viewer.Tests
{
    /// <summary>
    /// Each test starts the program with a device stand-in of its own.
    /// </summary>
    public class SessionTests
    {
        /// <summary>
        /// Checks that a session has been torn down. The selection grid has no rows and the chart
        /// has no series. The display keeps exactly one tab page, the measurement list is empty and
        /// the status reads " not connected " with its padding spaces. The test below uses it for
        /// both ways a session can end.
        /// </summary>
        private static void AssertCleared(Form1 form)
        {
            MeasurmentTabel table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
            Assert.Equal(0, table.dGV_MeasSelection.Rows.Count);
            Assert.Empty(App.SeriesNames(form));
            Assert.Single(Member.Get<MeasumentDisplay>(form, "_measumentDisplayAkt").tabControl1.TabPages);
            Assert.Empty(SGlobals._messdat);
            Assert.Equal(" not connected ", SGlobals._statusLabelBottom.tSSL_Connect.Text);
        }

        [Fact]
        public void Connect_SetsTheClock_AndDisconnectOrALostDeviceClearsEverything()
        {
            // Created before App.Start, because the program looks for a device while it starts.
            Device device = new Device(Device.TwoChannels);
            Form1 form = App.Start("en");
            try
            {
                App.Loaded(form);
                Ui.Run(() =>
                {
                    Assert.Equal(device.Port, SGlobals._statusLabelBottom.tSSL_Comport.Text);
                    Assert.Equal("   connected   ", SGlobals._statusLabelBottom.tSSL_Connect.Text);
                    Assert.Equal(Color.LightGreen, SGlobals._statusLabelBottom.tSSL_Connect.BackColor);
                    Assert.Equal("Disconnect", Member.Get<Button>(form, "b_Connect").Text);
                    // Only the command prefix is checked, since the value after the tab comes from
                    // the current clock.
                    Assert.Contains(device.Commands, c => c.StartsWith("SetUhrzeit:\t"));
                    Assert.Contains(device.Commands, c => c.StartsWith("SetDate:\t"));

                    // The first click disconnects, since the button read "Disconnect". The second
                    // click reconnects, so that the second half can test losing the device.
                    Member.Click(form, "b_Connect_Click");
                    AssertCleared(form);
                    Member.Click(form, "b_Connect_Click");
                });
                // Loaded runs again after the reconnect, so the device is dropped from an active
                // session.
                App.Loaded(form);
                // Disposing the device ends the connection from the device side. Setting it to
                // null keeps the finally block from disposing it a second time.
                device.Dispose();
                device = null;
                Ui.Run(() =>
                {
                    // The wait goes in two steps: first until the controller reports no port
                    // connection, then until the measurement list has emptied.
                    Ui.WaitFor(() => !SGlobals._steuerungDatenlogger.isComConnect, 5);
                    // The connection check runs once a second.
                    Ui.WaitFor(() => SGlobals._messdat.Count == 0, 3);
                    AssertCleared(form);
                });
            }
            finally
            {
                App.Stop(form);
                // This is only needed when the test fails before the device was dropped on
                // purpose.
                if (device != null)
                    device.Dispose();
            }
        }

        [Fact]
        public void DeviceWithoutMeasurements_ShowsTheNoMeasurementsPanel()
        {
            // Cuts the description at the "measurements" key and appends an empty array with the
            // closing brace. This relies on that key being last in TwoChannels, since everything
            // after it is dropped.
            using (Device device = new Device(Device.TwoChannels.Substring(0, Device.TwoChannels.IndexOf("\"measurements\"")) + "\"measurements\": []}"))
            {
                Form1 form = App.Start("en");
                try
                {
                    // No App.Loaded call here; the panel is checked right after start.
                    Ui.Run(() => Assert.True(Member.Get<Panel>(Member.Get<MeasurmentTabel>(form, "_measurmentTabel"), "p_noMeas").Visible));
                }
                finally { App.Stop(form); }
            }
        }

        [Fact]
        public void BaseDevice_OpensTheDeviceDialog_WhoseClosingEndsTheProgram()
        {
            // Changing deviceType from 0 to 1 makes the program open the CureLog dialog at start
            // instead of a session. Closing that dialog disposes the main form.
            using (Device device = new Device(Device.TwoChannels.Replace("\"deviceType\": 0", "\"deviceType\": 1")))
            {
                string shown = null;
                // The handler is set before App.Start because the dialog appears during start. It
                // records the info text and closes the dialog.
                Ui.Answer(f => f is CureLog, f => { shown = ((CureLog)f).rTB_Infos.Text; f.Close(); });
                Form1 form = App.Start("en");
                try
                {
                    // shown is filled by the time App.Start returns.
                    Assert.Contains("30007", shown);
                    Ui.Run(() => Assert.True(form.IsDisposed));
                }
                finally { App.Stop(form); }
            }
        }

        [Fact]
        public void FailedDownload_LeavesAnErrorRowAndReportsIt()
        {
            // Inserts "corrupt": true beside the rateIndex 2 field. Only the second measurement
            // then fails, as the Error flags false, true show.
            using (Device device = new Device(Device.TwoChannels.Replace("\"rateIndex\": 2,", "\"rateIndex\": 2, \"corrupt\": true,")))
            {
                Form1 form = App.Start("en");
                try
                {
                    App.Loaded(form);
                    Ui.Run(() =>
                    {
                        MeasurmentTabel table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
                        // The status line ends with a period, while the grid cell in row 1, column
                        // 2 carries the same text without it.
                        Assert.Equal("Error while loading the measurement 2.", Member.StatusText);
                        Assert.Equal(new[] { false, true }, SGlobals._messdat.Select(m => m.Error));
                        Assert.Equal("Error while loading the measurement 2", table.dGV_MeasSelection[2, 1].Value);
                        // The measurement that loaded keeps its normal value in the same column.
                        Assert.Equal("02.12.2026", table.dGV_MeasSelection[2, 0].Value);

                        // Switching to German relabels the button and renames series 2, the sum
                        // series, from "Total" to "Gesamt".
                        Member.Click(form, "b_languageDE_Click");
                        Assert.Equal("Trennen", Member.Get<Button>(form, "b_Connect").Text);
                        Assert.Equal("M1 / Gesamt", SGlobals._messdat[0].MeasSeries[2].Name);
                    });
                }
                finally { App.Stop(form); }
            }
        }

        [Fact]
        public void OneChannel_TheChartShowsOnTheChannelsTab()
        {
            // With a single channel the selected tab is the channel tab itself, and the chart is
            // moved onto it.
            using (Device device = new Device(Device.OneChannel))
            {
                Form1 form = App.Start("en");
                try
                {
                    App.Loaded(form);
                    Ui.Run(() =>
                    {
                        MeasumentDisplay display = Member.Get<MeasumentDisplay>(form, "_measumentDisplayAkt");
                        Assert.Equal("UVA", display.tabControl1.SelectedTab.Text);
                        Assert.Same(display.tabControl1.SelectedTab, display.chart1.Parent);
                        Assert.True(display.chart1.Visible);
                        Assert.Equal(new[] { "M1 / UVA" }, App.SeriesNames(form));

                        // After App.Tick(form, 0, 1) the second measurement's series joins the
                        // first, and the chart stays visible.
                        App.Tick(form, 0, 1);
                        Assert.True(display.chart1.Visible);
                        Assert.Equal(new[] { "M1 / UVA", "M2 / UVA" }, App.SeriesNames(form));
                    });
                }
                finally { App.Stop(form); }
            }
        }

        [Fact]
        public void TwoChannels_SumTabAndAReferenceShowTheSums()
        {
            // Writes a reference protocol whose channels match the device's, with an offset of
            // 1.5.
            string file = Path.Combine(App.NewFolder(), "reference.csv");
            File.WriteAllText(file, App.Protocol("30007", new[] { "UVA", "UVB" }, 1.5, 20));
            using (Device device = new Device(Device.TwoChannels))
            {
                Form1 form = App.Start("en");
                try
                {
                    App.Loaded(form);
                    MeasurmentTabel table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
                    TabControl tabs = Member.Get<MeasumentDisplay>(form, "_measumentDisplayAkt").tabControl1;
                    Ui.Run(() =>
                    {
                        // Series names follow the selected tab: index 1 shows the UVA channel and
                        // index 0 shows the sums.
                        App.Tick(form, 0, 1);
                        tabs.SelectedIndex = 1;
                        Assert.Equal(new[] { "M1 / UVA", "M2 / UVA" }, App.SeriesNames(form));
                        tabs.SelectedIndex = 0;
                        Assert.Equal(new[] { "M1 / Total", "M2 / Total" }, App.SeriesNames(form));
                        // FileName is set before the click so the accepted file dialog returns
                        // this file.
                        Member.Get<OpenFileDialog>(form, "openFileDialog1").FileName = file;
                    });
                    Ui.Answer(Ui.FileDialog, DialogResult.OK);
                    Ui.Run(() =>
                    {
                        Member.Click(form, "B_RefMeas_Click");
                        // The reference is numbered after the two measurements, as RefM3, and
                        // shows only its sum on the sum tab.
                        Assert.Equal(new[] { "M1 / Total", "M2 / Total", "RefM3 / Total" }, App.SeriesNames(form));
                        Assert.Equal("1.5", table.dGV_Offset[0, 2].Value);
                        // The reference is offset by 1.5, which shows in offset grid row 2 and
                        // shifts the first point of its sum series to x = 1.5.
                        Assert.Equal(1.5, SGlobals._messdat[2].MeasSeries[2].Points[0].XValue, 6);
                    });
                }
                finally
                {
                    App.Stop(form);
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void DeviceDialog_ShowsTheDeviceAsItIsOnAGermanSystem()
        {
            // deleteOld is set to 1 so the dialog should show auto-delete switched on.
            using (Device device = new Device(Device.TwoChannels.Replace("\"deleteOld\": 0", "\"deleteOld\": 1")))
            {
                // The previous LC_ALL value is kept so the finally block can restore it. If it was
                // unset, it is null and is removed again.
                string before = Environment.GetEnvironmentVariable("LC_ALL");
                Environment.SetEnvironmentVariable("LC_ALL", "de_DE.UTF-8");
                try
                {
                    // The program runs in a separate process in a fresh folder, with the German
                    // locale set above.
                    ProgramProcess.Run(App.NewFolder(), () =>
                    {
                        Form1 form = Ui.Main("de");
                        App.Loaded(form);
                        string shown = null;
                        // If a message box appears, shown is set to "warning". The ?? below keeps
                        // that value, so the assertions require that no message box is shown.
                        Ui.Answer(Ui.MessageBox, f => { shown = "warning"; Ui.Close(f, DialogResult.Cancel); });
                        Ui.Answer(f => f is CureLog, f =>
                        {
                            // Appends the checkbox state to the info text, so EndsWith("True")
                            // checks the auto-delete box.
                            shown = shown ?? ((CureLog)f).rTB_Infos.Text + Member.Get<CheckBox>(f, "cB_DeleteLastMeas").Checked;
                            f.Close();
                        });
                        Ui.Run(() => Member.Click(form, "b_info_Click"));
                        // The battery level 77.5 % on a system that writes 77,5; auto-delete stays on.
                        Assert.Contains("\t77,5 %", shown);
                        Assert.EndsWith("True", shown);
                        Ui.Run(() =>
                        {
                            Assert.True(SGlobals._steuerungDatenlogger.commandInfos());
                            Assert.True(SGlobals._steuerungDatenlogger.b_DeleteOldMeas);
                        });
                    });
                }
                finally { Environment.SetEnvironmentVariable("LC_ALL", before); }
            }
        }

        [Fact]
        public void DeviceDialog_AppliesTheSettingsByTheirRules()
        {
            using (Device device = new Device(Device.TwoChannels))
            {
                Form1 form = App.Start("en");
                try
                {
                    App.Loaded(form);
                    // The same dialog instance is read on every opening, so the flags come from
                    // the form's own field rather than from f.
                    CureLog dialog = Member.Get<CureLog>(form, "_CureLog");
                    // The three flags are: calibration visible before isPrototyp is set, delete
                    // box visible, and calibration visible after isPrototyp is set.
                    bool[] shown = new bool[3];
                    Ui.Answer(f => f is CureLog, f =>
                    {
                        shown[0] = dialog.fLP_SetCalib.Visible;
                        shown[1] = Member.Get<CheckBox>(dialog, "cB_DeleteLastMeas").Visible;
                        f.Close();
                    });
                    Ui.Run(() => Member.Click(form, "b_info_Click"));
                    Ui.Run(() => Properties.Settings.Default["isPrototyp"] = true);
                    Ui.Answer(f => f is CureLog, f => { shown[2] = dialog.fLP_SetCalib.Visible; f.Close(); });
                    Ui.Run(() => Member.Click(form, "b_info_Click"));
                    // Calibration only for a prototype; auto-delete on a PRO device from V1.6.6.
                    Assert.Equal(new[] { false, true, true }, shown);

                    Ui.Run(() =>
                    {
                        // Resets the prototype setting so it does not carry over into the
                        // remaining steps.
                        Properties.Settings.Default["isPrototyp"] = false;
                        Assert.Contains("UVB\t\t0 - 1000 mW/cm²", dialog.rTB_Infos.Text);
                        TextBox trigger = Member.Get<TextBox>(dialog, "tB_Trigger");
                        // 2000 is rejected with a message about the measuring trigger, and "abc"
                        // is rejected as no number at all. "12,5" is accepted and stored as 12.5,
                        // as the threshold assertion below shows.
                        trigger.Text = "2000";
                        Member.Click(dialog, "b_trigger_Click");
                        Assert.StartsWith("No valid entry. Measuring trigger", Member.StatusText);
                        trigger.Text = "abc";
                        Member.Click(dialog, "b_trigger_Click");
                        Assert.Equal("No valid entry.", Member.StatusText);
                        trigger.Text = "12,5";
                        Member.Click(dialog, "b_trigger_Click");

                        // Index 3 shows as 125 SPS in the info text, but iSampleRate below stores
                        // the index 3, not the rate.
                        Member.Get<ComboBox>(dialog, "cB_SPS").SelectedIndex = 3;
                        Member.Click(dialog, "b_setSPS_Click");
                        Assert.Contains("SPS: \t\t\t125", dialog.rTB_Infos.Text);
                    });
                    // Answers the confirmation that the delete button raises.
                    Ui.Answer(Ui.MessageBox, DialogResult.OK);
                    Ui.Run(() =>
                    {
                        Member.Get<CheckBox>(dialog, "cB_DeleteLastMeas").Checked = true;
                        // After the delete with the box checked, the settings entered above are
                        // all in the controller, and its measurement count is 0.
                        Member.Click(dialog, "d_Delete_Click");
                        Assert.True(SGlobals._steuerungDatenlogger.commandInfos());
                        Assert.Equal(12.5, SGlobals._steuerungDatenlogger.iThreshold);
                        Assert.Equal(3, SGlobals._steuerungDatenlogger.iSampleRate);
                        Assert.True(SGlobals._steuerungDatenlogger.b_DeleteOldMeas);
                        Assert.Equal(0, SGlobals._steuerungDatenlogger.iMeasQuantity);
                    });
                }
                finally { App.Stop(form); }
            }
        }
    }
}

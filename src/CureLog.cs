/*
 * Shows the connected logger's device data and lets the user change some of its settings. The
 * owner must assign the steuerungDatenlogger property before setInfos runs, because setInfos and
 * every handler dereference _sD. The owner should also set positon before the form is shown, since
 * Info_Shown reads p. setInfos rebuilds both rich text boxes from the device object. The
 * sample-rate, erase and trigger handlers write to a device object and then call setInfos, so the
 * display shows the device's values again rather than what was typed. The trigger handler reaches
 * the device through SGlobals._steuerungDatenlogger, while the others use _sD.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Curelog_Viewer.Properties;
using System.Linq;
using System.Globalization;

namespace Curelog_Viewer
{
    public partial class CureLog : Form
    {
        public CureLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Top-left corner computed by positon. Info_Shown uses only its X; Y is taken from the
        /// main form.
        /// </summary>
        private Point p = new Point();
        /// <summary>
        /// Null until the steuerungDatenlogger setter runs.
        /// </summary>
        private steuerungDatenlogger _sD;

        internal steuerungDatenlogger steuerungDatenlogger
        {
            set { _sD = value; }
        }

        /// <summary>
        /// Converts a centre point into a top-left corner using the form's current Size. For
        /// example, value (800, 500) on a 300x400 form gives p = (650, 300).
        /// </summary>
        public Point positon
        {
            set { p = new Point(value.X - Size.Width / 2, value.Y - Size.Height / 2); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Assumes Application.OpenForms[0] is a Form1; the cast throws otherwise. The form is
        /// aligned with the main form's top edge and is never taller than it. The calibration panel
        /// is visible only for prototype settings.
        /// </summary>
        private void Info_Shown(object sender, EventArgs e)
        {
            var main = (Form1)Application.OpenForms[0];
            Location = new Point(p.X, main.Location.Y);
            ActiveControl = l_hier;
            if (Height > main.Height)
            {
                Size = new Size(Width, main.Height);
            }
            fLP_SetCalib.Visible = Settings.Default.isPrototyp;
            sC_InfoKalib.Panel2Collapsed = !Settings.Default.isPrototyp;
            pictureBox1.Focus();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Change the color of the link text by setting LinkVisited 
            // to true.
            linkLabel1.LinkVisited = true;
            //Call the Process.Start method to open the default browser  
            //with a URL:
            Process.Start("https://www.vendor.example");
        }

        /// <summary>
        /// Rebuilds the text only while the device is connected; otherwise both boxes just stay
        /// cleared. Each line is appended through SelectedText, so it is inserted at the caret and
        /// takes the SelectionFont set just before it. Size-6 blank lines alternate with size-9
        /// content lines as compact spacing.
        /// </summary>
        public void setInfos()
        {
            // The copy is indexed from 1 to 11, so the info text array needs at least 12 entries.
            string[] p = new string[Language.getInfoText.Length];
            Array.Copy(Language.getInfoText, p, Language.getInfoText.Length);

            rTB_Infos.Clear();
            rTB_Infos.Clear();
            rTB_Soft.Clear();
            rTB_Infos.Text = string.Empty;
            rTB_Soft.Text = string.Empty;
            Text = "CureLog";
            rTB_Infos.SelectionAlignment = HorizontalAlignment.Left;
            rTB_Soft.SelectionAlignment = HorizontalAlignment.Left;
            int FontSizesmall = 6; // small letter

            if (_sD.isComConnect)
            {
                //Hier kommen die allgemeine Infos
                rTB_Soft.SelectedText += "Software Version:\t\tV " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\n";
                rTB_Infos.SelectedText += p[1] + "\t\t" + _sD.iFirmware + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                rTB_Infos.SelectedText += p[2] + "\t\t" + _sD.iSerialNr + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                rTB_Infos.SelectedText += p[3] + "\t\t" + _sD.iType + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                rTB_Infos.SelectedText += p[4] + "\t" + _sD.iChannelQuantity.ToString() + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                // One line per channel. This assumes iChannelNames, iChannelMeasRange and
                // iChannelKalib each hold at least iChannelQuantity entries.
                for (int i = 0; i < _sD.iChannelQuantity; i++)
                {
                    rTB_Infos.SelectedText += "\t" +_sD.iChannelNames[i] + "\t\t0 - " + _sD.iChannelMeasRange[i] + " mW/cm²";
                    // 2^23 = 8388608 counts over the channel range. For example, a range of 2000
                    // gives valFactor 4194.304, so a calibration of 0.001 is shown as 4.19430.
                    var digit = Math.Pow(2, 23); // 3 Byte
                    var valFactor = digit / _sD.iChannelMeasRange[i];
                    //TexBox of Calibration
                    if (Settings.Default.isPrototyp)
                    {
                        rTB_Infos.SelectedText += "\t" + (_sD.iChannelKalib[i] * valFactor).ToString("F5");
                        // Each text box Tag ("0" to "3") names the channel it edits. Boxes for
                        // channels at or above iChannelQuantity are not enabled or filled here.
                        if (Convert.ToInt32(textBox1.Tag) == i)
                        {
                            textBox1.Enabled = true;
                            textBox1.Text = (_sD.iChannelKalib[i] * valFactor).ToString("F5");
                        }
                        if (Convert.ToInt32(textBox2.Tag) == i)
                        {
                            textBox2.Enabled = true;
                            textBox2.Text = (_sD.iChannelKalib[i] * valFactor).ToString("F5");
                        }
                        if (Convert.ToInt32(textBox3.Tag) == i)
                        {
                            textBox3.Enabled = true;
                            textBox3.Text = (_sD.iChannelKalib[i] * valFactor).ToString("F5");
                        }
                        if (Convert.ToInt32(textBox4.Tag) == i)
                        {
                            textBox4.Enabled = true;
                            textBox4.Text = (_sD.iChannelKalib[i] * valFactor).ToString("F5");
                        }
                    }
                    rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                    rTB_Infos.SelectedText += "\n\n";
                    rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                }
                rTB_Infos.SelectedText += p[7] + "\t\t\t" + _sD.iAkkuLevel + " %\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                rTB_Infos.SelectedText += p[8] + "\t\t" + _sD.iStorrageQuantity + " % \n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                rTB_Infos.SelectedText += p[9] + "\t" + _sD.iMeasQuantity + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                // The stored sample-rate index selects the display text from the SPS table.
                rTB_Infos.SelectedText += p[10] + "\t\t\t" + _sD.SPS[_sD.iSampleRate] + "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, FontSizesmall);
                rTB_Infos.SelectedText += "\n";
                rTB_Infos.SelectionFont = new Font(Font.FontFamily, 9);
                // Only the number of tabs before the threshold differs between the two languages.
                if (Language.isEnglisch)
                {
                    rTB_Infos.SelectedText += p[11] + "\t" + _sD.iThreshold.ToString("F3");
                }
                else
                {
                    rTB_Infos.SelectedText += p[11] + "\t\t" + _sD.iThreshold.ToString("F3");
                }
                // The unit suffix written here is stripped again by b_trigger_Click before
                // parsing.
                tB_Trigger.Text = _sD.iThreshold.ToString("F3") + " mW/cm²";

                // The delete-last-measurement option appears only for PRO devices whose firmware
                // number is at least 10606.
                cB_DeleteLastMeas.Visible = _sD.FirmwareNumber >= 10606 && SGlobals._steuerungDatenlogger.i_DeviceTyp == Curelog_Viewer.steuerungDatenlogger.DT.PRO;
                label7.Visible = _sD.FirmwareNumber >= 10606 && SGlobals._steuerungDatenlogger.i_DeviceTyp == Curelog_Viewer.steuerungDatenlogger.DT.PRO;
                // Showing the device's value is no change by the user: nothing to ask or send.
                cB_DeleteLastMeas.CheckedChanged -= cB_DeleteLastMeas_CheckedChanged;
                cB_DeleteLastMeas.Checked = _sD.b_DeleteOldMeas;
                cB_DeleteLastMeas.CheckedChanged += cB_DeleteLastMeas_CheckedChanged;
                // Erasing is offered only on PRO devices.
                d_Delete.Visible = SGlobals._steuerungDatenlogger.i_DeviceTyp == Curelog_Viewer.steuerungDatenlogger.DT.PRO;
                d_Delete.Enabled = SGlobals._steuerungDatenlogger.i_DeviceTyp == Curelog_Viewer.steuerungDatenlogger.DT.PRO;
            }
        }



        /// <summary>
        /// Sends the selected list index as the new sample rate. cB_SPS_SelectedIndexChanged
        /// enables this button once an index of 0 or more is selected.
        /// </summary>
        private void b_setSPS_Click(object sender, EventArgs e)
        {
            _sD.commandSampleRate = cB_SPS.SelectedIndex;
            setInfos();
        }

        /// <summary>
        /// Erases the device's measurements, then refreshes counts and storage level.
        /// </summary>
        private void d_Delete_Click(object sender, EventArgs e)
        {
            _sD.EraseMeas();
            setInfos();
        }

        /// <summary>
        /// Commas become dots and parsing uses the invariant culture, so "1,5" and "1.5" both give
        /// 1.5. Entries for channels beyond iChannelQuantity stay 0. If any box fails to parse,
        /// nothing is assigned and only a status message appears. The parsed numbers are stored as
        /// typed; they are not divided by the factor setInfos used to display them.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                var sCalib = new double[] { 0, 0, 0, 0 };
                if (_sD.iChannelQuantity >= 1)
                {
                    sCalib[0] = Convert.ToDouble(textBox1.Text.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                }
                if (_sD.iChannelQuantity >= 2)
                {
                    sCalib[1] = Convert.ToDouble(textBox2.Text.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                }
                if (_sD.iChannelQuantity >= 3)
                {
                    sCalib[2] = Convert.ToDouble(textBox3.Text.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                }
                if (_sD.iChannelQuantity >= 4)
                {
                    sCalib[3] = Convert.ToDouble(textBox4.Text.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                }
                _sD.iChannelKalib = sCalib;
            }
            catch
            {
                SGlobals._statusLabelBottom.set_StatusStripText("Set Calibration factors failed", true);
            }
        }

        /// <summary>
        /// Never disables the button again, so a later cleared selection leaves it enabled.
        /// </summary>
        private void cB_SPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cB_SPS.SelectedIndex >= 0)
            {
                b_setSPS.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads every control's text from this form's resources for the current UI culture.
        /// </summary>
        public void changeLanguage()
        {
            foreach (Control ctrl in Controls)
            {
                changeLText(ctrl);
            }
        }

        /// <summary>
        /// A new ResourceManager is built on each recursive call. Grids get only their column
        /// headers set, with any failure ignored. All other controls get the "Name.Text" resource,
        /// and then each of their children is handled the same way.
        /// </summary>
        private void changeLText(Control c)
        {
            var language = new System.Resources.ResourceManager(GetType());
            if (c.GetType() == typeof(DataGridView))
            {
                foreach (DataGridViewColumn dGVc in ((DataGridView)c).Columns) //for each row in grid
                {
                    try //we try to set the HeaderText if possible
                    {
                        dGVc.HeaderText = language.GetString(dGVc.Name + ".HeaderText");
                    }
                    catch { }
                }
            }
            else //if c is not DataGridView
            {
                c.Text = language.GetString(c.Name + ".Text"); //set the Text

                foreach (Control cChild in c.Controls) //for all children
                {
                    changeLText(cChild); //recursively call this function for ALL nested children
                }
            }
        }

        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDarkDark, 0, e.ClipRectangle.Height / 2, e.ClipRectangle.Width, e.ClipRectangle.Height / 2);
        }

        /// <summary>
        /// Removes the unit and turns a comma into a dot, so "12,5 mW/cm²" becomes "12.5 " and
        /// parses as 12.5; NumberStyles.Any accepts the trailing space. The threshold must be below
        /// the largest channel range. The setInfos call at the end always puts the device's current
        /// threshold back into the box.
        /// </summary>
        private void b_trigger_Click(object sender, EventArgs e)
        {
            double threshold = 0; 
            if (Double.TryParse(tB_Trigger.Text.Replace(',', '.').Replace("mW/cm²", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out threshold))
            {
                if (threshold >= SGlobals._steuerungDatenlogger.iChannelMeasRange.Max())
                {
                    SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(14), true);
                    setInfos();
                }
                else
                {
                    SGlobals._steuerungDatenlogger.commandThreshold = threshold;
                }
            }
            else
            {
                SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(7), true);
            }
            setInfos();
        }

        /// <summary>
        /// Filters typed keys only: control keys, digits and a single '.' or ','. A second
        /// separator is rejected even if the first was the other kind.
        /// </summary>
        private void tB_Trigger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((tB_Trigger.Text.Contains('.') ||
                tB_Trigger.Text.Contains(',')) &&
                ((e.KeyChar == ',') || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checking the option while measurements exist asks for confirmation. On Cancel,
        /// unchecking re-enters this handler, and that nested call stores false before the return
        /// here. On OK, the local measurement count is set to 0 and the flag is stored.
        /// </summary>
        private void cB_DeleteLastMeas_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_DeleteLastMeas.Checked && _sD.iMeasQuantity > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(Language.getError(16), "", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    cB_DeleteLastMeas.Checked = false;
                    return;
                }
                else
                {
                    _sD.iMeasQuantity = 0;
                }

            }
            _sD.b_DeleteOldMeas = cB_DeleteLastMeas.Checked;
        }
    }
}

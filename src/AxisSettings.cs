/*
 * A dialog for setting each end of the X and Y axes either to automatic or to a typed fixed value.
 * The constructor fills the text boxes and radio buttons from the caller's current limits. After
 * that, every radio switch, Return key, text box exit and form close runs setEvent, which reads
 * all four ends back and raises ChangeAxisEvent with one shared, reused argument object. Abord
 * re-sends the starting values, and the positon setter only takes effect if it is set before the
 * form is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    public partial class AxisSettings : Form
    {
        #region Members

        private Point p;
        /// <summary>
        /// Stores a location that puts the form's bottom-right corner at the given point. For
        /// example, value (800,600) with a form size of (300,200) gives p = (500,400), which
        /// AxisSettings_Shown applies.
        /// </summary>
        public Point positon
        {
            set { p = new Point(value.X - this.Size.Width, value.Y - this.Size.Height); }
        }

        private double xmax;
        private double ymax;
        private double xmin;
        private double ymin;
        /// <summary>
        /// These hold the caller's arrays themselves, not copies; Abord reads them back.
        /// </summary>
        private bool[] xauto;
        private bool[] yauto;

        /// <summary>
        /// A single instance is mutated and raised every time, so subscribers receive the same
        /// object on each call. In its arrays, index 0 is the minimum and index 1 the maximum.
        /// </summary>
        private ChangeAxisEvent changeAxisEvent = new ChangeAxisEvent(new bool[2] { false, false }, new bool[2] { false, false }, new double[2] { 0,0 }, new double[2] { 0, 0 });

        #endregion

        #region Constructor


        /// <summary>
        /// X and Y must each have at least two elements, with the minimum at 0 and the maximum at
        /// 1; the same holds for xAuto and yAuto.
        /// </summary>
        public AxisSettings(double[] X, double[] Y, bool[] xAuto, bool[] yAuto)
        {
            InitializeComponent();

            xmax = X[1];
            xmin = X[0];
            ymax = Y[1];
            ymin = Y[0];
            xauto = xAuto;
            yauto = yAuto;

            tB_XMax.Text = xmax.ToString();
            tB_XMin.Text = xmin.ToString();
            tB_YMax.Text = ymax.ToString();
            tB_YMin.Text = ymin.ToString();

            // Setting an Auto button to false does not check its partner, so the Fest button is
            // checked explicitly. Checking it clears the Auto button because both share the same
            // flow panel. Each change runs radioButton1_CheckedChanged, but nothing can be
            // subscribed yet during construction.
            rB_MinXAuto.Checked = xAuto[0];
            if (!xAuto[0])
                rB_MinXFest.Checked = true;
            rB_MaxXAuto.Checked = xAuto[1];
            if (!xAuto[1])
                rB_MaxXFest.Checked = true;

            rB_MinYAuto.Checked = yAuto[0];
            if (!yAuto[0])
                rB_MinYFest.Checked = true;
            rB_MaxYAuto.Checked = yAuto[1];
            if (!yAuto[1])
                rB_MaxYFest.Checked = true;
        }
        #endregion

        #region Public Methods

        public void Abord()
        {
            // Sends back the values given to the constructor, first as fixed so that every end
            // takes its value, then with the auto flags given to the constructor.
            this.changeAxisEvent.XAxis[0] = this.xmin;
            this.changeAxisEvent.XAxis[1] = this.xmax;
            this.changeAxisEvent.YAxis[0] = this.ymin;
            this.changeAxisEvent.YAxis[1] = this.ymax;
            // Clearing the flags marks all four ends as fixed for the first raise.
            Array.Clear(this.changeAxisEvent.XAuto, 0, 2);
            Array.Clear(this.changeAxisEvent.YAuto, 0, 2);

            this.OnRaiseChangeAxisEvent(this.changeAxisEvent);
            Array.Copy(this.xauto, this.changeAxisEvent.XAuto, 2);
            Array.Copy(this.yauto, this.changeAxisEvent.YAuto, 2);
            this.OnRaiseChangeAxisEvent(this.changeAxisEvent);
        }

        #endregion

        #region Events

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires CheckedChanged for both buttons; only the newly checked one is
            // handled, so setEvent runs once.
            if (!(sender as RadioButton).Checked)
                return;

            // The Tag decides the axis ("X" or otherwise Y), the end ("Min" or otherwise Max) and
            // the mode ("Fest" or otherwise Auto).
            if ((sender as RadioButton).Tag.ToString().Contains("X"))
            {
                if ((sender as RadioButton).Tag.ToString().Contains("Min"))
                {
                    if ((sender as RadioButton).Tag.ToString().Contains("Fest"))
                    {
                        this.tB_XMin.Enabled = true;
                    }
                    else
                    {
                        this.tB_XMin.Enabled = false;
                        // The changed flag marks a switch to auto for the next raise only;
                        // setEvent clears it afterwards.
                        this.changeAxisEvent.XAutoChnaged = true;
                    }
                }
                else
                {
                    if ((sender as RadioButton).Tag.ToString().Contains("Fest"))
                    {
                        this.tB_XMax.Enabled = true;
                    }
                    else
                    {
                        this.tB_XMax.Enabled = false;
                        this.changeAxisEvent.XAutoChnaged = true;
                    }
                }
            }
            else
            {
                if ((sender as RadioButton).Tag.ToString().Contains("Min"))
                {
                    if ((sender as RadioButton).Tag.ToString().Contains("Fest"))
                    {
                        this.tB_YMin.Enabled = true;
                    }
                    else
                    {
                        this.tB_YMin.Enabled = false;
                        this.changeAxisEvent.YAutoChnaged = true;
                    }
                }
                else
                {
                    if ((sender as RadioButton).Tag.ToString().Contains("Fest"))
                    {
                        this.tB_YMax.Enabled = true;
                    }
                    else
                    {
                        this.tB_YMax.Enabled = false;
                        this.changeAxisEvent.YAutoChnaged = true;
                    }
                }
            }
            setEvent();
        }

        private void tB_XMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only control characters, digits, comma, period and minus reach the text box.
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-'))
                e.Handled = true;

            // Return is a control character, so it passes the filter above and also sends the
            // current values.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                this.setEvent();
        }

        private void tB_YMax_Leave(object sender, EventArgs e)
        {
            this.setEvent();
        }
 
        private void setEvent()
        {
            this.changeAxisEvent.XAuto[0] = rB_MinXAuto.Checked;
            this.changeAxisEvent.XAuto[1] = rB_MaxXAuto.Checked;
            this.changeAxisEvent.YAuto[0] = rB_MinYAuto.Checked;
            this.changeAxisEvent.YAuto[1] = rB_MaxYAuto.Checked;

            // A comma is read as a decimal point, so "1,5" parses as 1.5. If parsing fails, for
            // example on empty text or a lone "-", TryParse stores 0 and that end is forced to
            // auto.
            if (!Double.TryParse(tB_XMin.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out this.changeAxisEvent.XAxis[0]))
                this.changeAxisEvent.XAuto[0] = true;

            if (!Double.TryParse(tB_XMax.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out this.changeAxisEvent.XAxis[1]))
                this.changeAxisEvent.XAuto[1] = true;

            if (!Double.TryParse(tB_YMin.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out this.changeAxisEvent.YAxis[0]))
                this.changeAxisEvent.YAuto[0] = true;

            if (!Double.TryParse(tB_YMax.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out this.changeAxisEvent.YAxis[1]))
                this.changeAxisEvent.YAuto[1] = true;


            this.OnRaiseChangeAxisEvent(this.changeAxisEvent);

            // The flags are cleared after the raise so they only describe the switch that caused
            // it.
            this.changeAxisEvent.YAutoChnaged = false;
            this.changeAxisEvent.XAutoChnaged = false;
        }

        #endregion

        #region Private Methods

        protected virtual void OnRaiseChangeAxisEvent(ChangeAxisEvent e)
        {
            // The local copy keeps the handler from changing between the null check and the call.
            EventHandler<ChangeAxisEvent> handler = this.ChangeAxisEvent;

            if (handler != null)
            {
                // Event will be null if there are no subscribers
                handler(this, e);
            }
        }

        public event EventHandler<ChangeAxisEvent> ChangeAxisEvent;

        private void b_click(object sender, EventArgs e)
        {
            // The designer gives the two buttons the dialog results OK and Abort. Either way,
            // closing runs AxisSettings_FormClosing, which raises the event once more with the
            // values currently shown.
            this.Close();
        }

        private void AxisSettings_Shown(object sender, EventArgs e)
        {
            this.Location = new Point(p.X, p.Y);
        }

        private void AxisSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            setEvent();
        }
        #endregion
    }
}

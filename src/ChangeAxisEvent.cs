/*
 * Event arguments that carry per-axis auto-scale flags and axis values for X and Y, plus two
 * change flags that start false. The arrays are stored as passed, not copied, so sender and
 * handler share them.
 */
using System;

namespace Curelog_Viewer
{
    public class ChangeAxisEvent : EventArgs
    {
        private bool[] xauto, yauto;
        private double[] xaxis, yaxis;
        private bool yautochange = false;
        private bool xautochange = false;
        

        /// <summary>
        /// No length check is made, so the four arrays need not match in size; null is accepted.
        /// </summary>
        public ChangeAxisEvent(bool[] X_Auto, bool[] Y_Auto, double[] X_Axis, double[] Y_Axis)
        {
            xauto = X_Auto;
            yauto = Y_Auto;
            xaxis = X_Axis;
            yaxis = Y_Axis;
        }

        public bool[] XAuto
        {
            get { return xauto; }
            set { xauto = value; }
        }

        public bool[] YAuto
        {
            get { return yauto; }
            set { yauto = value; }
        }

        public double[] XAxis
        {
            get { return xaxis; }
            set { xaxis = value; }
        }
        public double[] YAxis
        {
            get { return yaxis; }
            set { yaxis = value; }
        }
        /// <summary>
        /// Only the setters change these flags.
        /// </summary>
        public bool YAutoChnaged
        {
            get { return yautochange; }
            set { yautochange = value; }
        }

        public bool XAutoChnaged
        {
            get { return xautochange; }
            set { xautochange = value; }
        }
    }
}

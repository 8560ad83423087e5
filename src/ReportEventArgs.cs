/*
 * Event data pairing an error flag with a report string; the constructor fills both, and the
 * properties let handlers read or overwrite them.
 */
using System;

namespace Curelog_Viewer
{
    public class ReportEventArgs : EventArgs
    {
        private bool iserror;
        private string rep;

        public ReportEventArgs(bool b_isError, string s_Report)
        {
            iserror = b_isError;
            rep = s_Report;
        }

        public bool isError
        {
            get { return iserror; }
            set { iserror = value;}
        }

        public string Report
        {
            get { return rep; }
            set { rep = value; }
        }



    }
}

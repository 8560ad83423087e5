/*
 * Event data carrying an integer AoF and a string Befehl, both set by the constructor and
 * changeable afterwards through read-write properties.
 */
using System;

namespace Curelog_Viewer
{
    public class ComandEventArgs : EventArgs
    {
        private int af;
        private string bef;

        public ComandEventArgs(int antofrag, string s_Befehl)
        {
            af = antofrag;
            bef = s_Befehl;
        }

        public int AoF
        {
            get { return af; }
            set { af = value; }
        }

        public string Befehl
        {
            get { return bef; }
            set { bef = value;}
        }
    }
}

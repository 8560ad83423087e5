/*
 * Event data holding a current Index, an IndexMax and an isRunning flag, all set by the
 * constructor and changeable afterwards through read-write properties.
 */
using System;

namespace Curelog_Viewer
{
    public class WaitEventArgs : EventArgs
    {
        int ind;
        int indmax;
        bool run;
        
        public WaitEventArgs(int Index, int IndexMax, bool isRunning)
        {
            ind = Index;
            indmax = IndexMax;
            run = isRunning;
        }

        public int Index
        {
            get { return ind; }
            set { ind = value; }
        }

        public int IndexMax
        {
            get { return indmax; }
            set { indmax = value; }
        }

        public bool isRunning
        {
            get { return run; }
            set { run = value; }
        }
    }
}

/*
 * Plain data record for one stored measurement, where each property reads and writes a private
 * field. Its defaults include a 14-element a_Messwert array and a timestamp taken when the object
 * is created. Equals gives field-by-field comparison for IEquatable users, and clear resets part
 * of the record for reuse.
 */
using System;

namespace Curelog_Viewer
{
    public class gespMessung : IEquatable<gespMessung>
    {
        private int messindex = 0;
        private int messnr = 0;
        private string komm = "";
        private string mginfo;
        /// <summary>
        /// Defaults to the construction time, so two fresh instances usually differ in
        /// MessZeitpunkt and compare unequal.
        /// </summary>
        private DateTime messzeitp = DateTime.Now;
        private int ausst = 0;
        private bool ispass = false;
        private double messwert = 0;
        private double[] a_messwert = new double[14];
        private int mittelwert = 0;
        private int messzeit = 0;
        private int typ = 0;
        private string triggertyp;

        public int MessIndex
        {
            get
            {
                return messindex;
            }
            set
            {
                messindex = value;
            }
        }
        public int Messnummer
        {
            get
            {
                return messnr;
            }
            set
            {
                messnr = value;
            }
        }
        public string Kommentar
        {
            get
            {
                return komm;
            }
            set
            {
                komm = value;
            }
        }
        public string MGInfo
        {
            get
            {
                return mginfo;
            }
            set
            {
                mginfo = value;
            }
        }
        public DateTime MessZeitpunkt
        {
            get
            {
                return messzeitp;
            }
            set
            {
                messzeitp = value;
            }
        }
        public int Aussteuerung
        {
            get
            {
                return ausst;
            }
            set
            {
                ausst = value;
            }
        }
        public bool isPass
        {
            get
            {
                return ispass;
            }
            set
            {
                ispass = value;
            }
        }
        public double Messwert
        {
            get
            {
                return messwert;
            }
            set
            {
                messwert = value;
            }
        }
        /// <summary>
        /// Returns and replaces the array itself, so callers share the stored values and can modify
        /// them.
        /// </summary>
        public double[] a_Messwert
        {
            get
            {
                return a_messwert;
            }
            set
            {
                a_messwert = value;
            }
        }
        public int Mitterlwert
        {
            get
            {
                return mittelwert;
            }
            set
            {
                mittelwert = value;
            }
        }
        public int Messzeit
        {
            get
            {
                return messzeit;
            }
            set
            {
                messzeit = value;
            }
        }
        public int Typ
        {
            get
            {
                return typ;
            }
            set
            {
                typ = value;
            }
        }
        public string TriggerTyp
        {
            get
            {
                return triggertyp;
            }
            set
            {
                triggertyp = value;
            }
        }
        /// <summary>
        /// Compares eleven properties and ignores MGInfo and TriggerTyp. a_Messwert is compared by
        /// reference, so two records with equal values in separate arrays are not equal. Messwert
        /// uses double ==, so a NaN value never matches.
        /// </summary>
        public bool Equals(gespMessung lS)
        {
            if (Aussteuerung == lS.Aussteuerung && Messwert == lS.Messwert && a_Messwert == lS.a_Messwert && isPass == lS.isPass && Kommentar == lS.Kommentar && MessIndex == lS.MessIndex && Messnummer == lS.Messnummer && MessZeitpunkt == lS.MessZeitpunkt && Mitterlwert == lS.Mitterlwert && Messzeit == lS.Messzeit && Typ == lS.Typ)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resets seven properties to zero, false, an empty comment and DateTime tick 0.
        /// a_Messwert, Mitterlwert, Messzeit, Typ, MGInfo and TriggerTyp keep their values, so a
        /// cleared record can still differ from a newly created one.
        /// </summary>
        public void clear()
        {
            this.Aussteuerung = 0;
            this.Messwert = 0;
            this.isPass = false;
            this.Kommentar = "";
            this.MessIndex = 0;
            this.Messnummer = 0;
            this.MessZeitpunkt = new DateTime(0);

        }
    }
}

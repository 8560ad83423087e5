/*
 * Starts the application and holds its shared state. Main chooses German or English from the
 * thread's current culture, prepares Windows Forms rendering and runs the main form. If an
 * exception escapes the message loop, its details appear in a message box; the form is then
 * disposed and a garbage collection forced. SetCurrentCulture switches the thread cultures and the
 * Language.isEnglisch flag together. SGlobals keeps the colour palettes, channel names, channel
 * count and singleton helpers that measurement objects read while building chart series.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form1 form = null;
            try
            {
                // Any culture whose name begins with "de", e.g. de-AT or de-CH, is mapped to
                // de-DE; everything else falls back to English.
                if (Thread.CurrentThread.CurrentCulture.Name.StartsWith("de"))
                    SetCurrentCulture("de");
                else
                    SetCurrentCulture("en");
                Application.EnableVisualStyles();
                // SetCompatibleTextRenderingDefault must run before the first window is created,
                // which is why it precedes the Form1 constructor.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.DoEvents();
                form = new Form1();
                Application.Run(form);
            }
            catch (Exception ex)
            {
                // The message shows the full exception type, a blank line and ex.ToString() with
                // its stack trace; the caption combines the exception Source with the short type
                // name.
                MessageBox.Show(string.Format("{0}{1}{1}{2}", ex.GetType().FullName, Environment.NewLine, ex.ToString()),
                    string.Format("{0} ({1})", ex.Source, ex.GetType().Name));
            }
            finally
            {
                // form stays null if the failure happened before or inside the Form1 constructor,
                // so Dispose is only called on a created form.
                if (form != null)
                {
                    form.Dispose();
                    form = null;
                }
                // Runs pending finalizers first, then requests a full collection as the process
                // ends.
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Accepts only "de" and "en". "de" becomes de-DE by appending the upper-cased code, and
        /// "en" stays the neutral English culture. Any other value changes neither the cultures nor
        /// Language.isEnglisch.
        /// </summary>
        public static void SetCurrentCulture(string Culture)
        {
            if (Culture == "de")
            {
                // CurrentCulture drives number and date formatting and CurrentUICulture drives
                // resource lookup, so both are switched together.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Culture + "-" + Culture.ToUpper());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture + "-" + Culture.ToUpper());
                Language.isEnglisch = false;
            }
            else if (Culture == "en")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Culture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture);
                Language.isEnglisch = true;
            }
        }
    }

    /// <summary>
    /// Globale Variablen
    /// </summary>
    static class SGlobals
    {
        /// <summary>
        /// Channel display names indexed by channel number; Messdat puts chNames[j] into each
        /// series name, so it needs an entry for every channel it is given.
        /// </summary>
        public static string[] chNames;
        /// <summary>
        /// CH1Color, CH2Color, CH3Color, CH4Color, SumColor farben pro Messung je kanal
        /// </summary>
        public static List<List<System.Drawing.Color>> CHColor {
            // Builds a new outer list on each read, holding the four channel palettes in channel
            // order; Messdat indexes it by channel, so only channels 0 to 3 have colours.
            get
            {
                List<List<System.Drawing.Color>> farben = new List<List<System.Drawing.Color>>();
                farben.Add(CH1Color);
                farben.Add(CH2Color);
                farben.Add(CH3Color);
                farben.Add(CH4Color);
                return farben;
            }
        }
        /// <summary>
        /// Each palette getter creates a new list and parses its hex strings on every access. CH1
        /// has 11 entries, so measurement index 11 on channel 1 wraps back to index 0.
        /// </summary>
        public static List<System.Drawing.Color> CH1Color {
            get
            {
                List<System.Drawing.Color> farben = new List<System.Drawing.Color>();
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#8A2BE2"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#BA55D3"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#4169E1"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C71585"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#0000FF"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#8A2BE2"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#DA70D6"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#7B68EE"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C000C0"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#0000CD"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#800080"));
                return farben;
            }
        }
        /// <summary>
        /// Sixteen entries, so this channel repeats its colours only after 16 measurements.
        /// </summary>
        public static List<System.Drawing.Color> CH2Color {
            get
            {
                List<System.Drawing.Color> farben = new List<System.Drawing.Color>();
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF8000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#B8860B"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C04000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#6B8E23"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#CD853F"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C0C000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#228B22"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#D2691E"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#808000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#20B2AA"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#F4A460"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#00C000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#8FBC8B"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#B22222"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#8B4513"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C00000"));
                return farben;
            }
        }
        /// <summary>
        /// Ten entries; measurement index 10 on this channel reuses index 0.
        /// </summary>
        public static List<System.Drawing.Color> CH3Color {
            get
            {
                List<System.Drawing.Color> farben = new List<System.Drawing.Color>();
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FFD700"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF0000"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF1493"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#DC143C"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF8C00"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF00FF"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FFFF00"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#FF4500"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#C71585"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#DDE221"));
                return farben;
            }
        }
        /// <summary>
        /// Ten entries, wrapped the same way as CH3Color.
        /// </summary>
        public static List<System.Drawing.Color> CH4Color {
            get
            {
                List<System.Drawing.Color> farben = new List<System.Drawing.Color>();
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#2E8B57"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#66CDAA"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#4682B4"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#008B8B"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#5F9EA0"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#3CB371"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#48D1CC"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#B0C4DE"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#8FBC8B"));
                farben.Add(System.Drawing.ColorTranslator.FromHtml("#87CEEB"));
                return farben;
            }
        }
        public static int t = 0;
        /// <summary>
        /// Anzahl der Kanäle vom Curelog. Zur Vereinfachung wird diese Zahl hier gespeichert. Sie kann sich vom File-MGinfo unterscheiden.
        /// </summary>
        public static int NumberOfChannels = 0;


        public static List<Messdat> _messdat = new List<Messdat>(0);
        /// <summary>
        /// Its isComConnect flag decides whether reference measurements use RefColor index 0 or a
        /// colour chosen by measurement number.
        /// </summary>
        public static steuerungDatenlogger _steuerungDatenlogger = new steuerungDatenlogger();
        /// <summary>
        /// Das Label des StatusStrip. Damit von den Child-Lass aus der Status geändert werden kann.
        /// </summary>
        public static StatusLabelBottom _statusLabelBottom = new StatusLabelBottom();
        /// <summary>
        /// Twelve sum colours; Messdat's constructor wraps the measurement number into this range,
        /// and the capacity argument only presizes the list.
        /// </summary>
        public static List<System.Drawing.Color> SumColor = new List<System.Drawing.Color>(12)
        {
                System.Drawing.Color.Blue,
                System.Drawing.Color.DarkBlue,
                System.Drawing.Color.MediumBlue,
                System.Drawing.Color.MidnightBlue,
                System.Drawing.Color.SteelBlue,
                System.Drawing.Color.Navy,
                System.Drawing.Color.DarkSlateBlue,
                System.Drawing.Color.RoyalBlue,
                System.Drawing.Color.DeepSkyBlue,
                System.Drawing.Color.CornflowerBlue,
                System.Drawing.Color.LightSteelBlue,
                System.Drawing.Color.DodgerBlue
        };
        /// <summary>
        /// Twelve reference colours, indexed like SumColor but pinned to index 0 while the data
        /// logger reports a COM connection.
        /// </summary>
        public static List<System.Drawing.Color> RefColor = new List<System.Drawing.Color>(12)
        {
                System.Drawing.Color.DarkGreen,
                System.Drawing.Color.Green,
                System.Drawing.Color.GreenYellow,
                System.Drawing.Color.DarkOliveGreen,
                System.Drawing.Color.DarkSeaGreen,
                System.Drawing.Color.LimeGreen,
                System.Drawing.Color.SpringGreen,
                System.Drawing.Color.SeaGreen,
                System.Drawing.Color.ForestGreen,
                System.Drawing.Color.LawnGreen,
                System.Drawing.Color.PaleGreen,
                System.Drawing.Color.MediumSpringGreen
        };
        /// <summary>
        /// Mess-Indexe im Backupfile
        /// </summary>
        public static int[] mesIndexe;

    }
}

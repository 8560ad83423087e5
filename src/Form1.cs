/*
 * Main window of the viewer: it finds the serial device, copies each stored measurement from it
 * one at a time through a BackgroundWorker, lists them in the measurement table and draws the
 * checked ones into the chart of the display control. b_Conne connects, clears the table, the
 * display and SGlobals._messdat, then calls getMeasStart; the worker's completion handler turns
 * the raw buffer into a Messdat, appends it and restarts the worker for the next index until
 * iMeasQuantity is reached. Table row i, SGlobals._messdat[i] and aktMeas - 1 refer to the same
 * measurement, and SGlobals.mesIndexe holds the checked rows that the drawing methods read.
 * Protocols written by the save button can be read back as reference measurements. Axis ranges and
 * the language choice are kept in application settings between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;

namespace Curelog_Viewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 2^23 is 8388608, so one count is 2.045 / 8388608, about 2.44e-7 V.
        /// </summary>
        private double CinV = 2.045 / Math.Pow(2,23); //Faktor vom Messwert[Counts] in Spannung [V]                   

        /// <summary>
        /// Running extremes shared by the loader and the drawing methods; ResetAll and getMeasStart
        /// set Max to -8388608 and Min to 8388608, so the first sample replaces both.
        /// </summary>
        private double Max, Min = 100000, Delta = 0;
        //Variablen für die gemessenen Min Max Werte für die Größe des Graphen
        private Info _Info = new Info();
        private CureLog _CureLog = new CureLog();
        private int waitcounter = 0;
        /// <summary>
        /// Lines of the last CSV read by B_RefMeas_Click, split on '\r', so every line after the
        /// first still begins with '\n'.
        /// </summary>
        private string[] substring;

        bool pauseWorker = false;

        private int MessAnzahl; //counter für die anstehenden Messwerte
        /// <summary>
        /// 1-based number of the measurement being fetched from the device; its table row and list
        /// index are aktMeas - 1. B_RefMeas_Click reuses it as the row index of the reference it
        /// adds.
        /// </summary>
        private int aktMeas;

        /// <summary>
        /// The one display control, created in Form1_Load; every chart, tab and info box call goes
        /// through it.
        /// </summary>
        private MeasumentDisplay _measumentDisplayAkt;

        /// <summary>
        /// The status strip is a shared object in SGlobals, so it is added here and its language
        /// menu items are wired to this form's handlers.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ver = ver.Remove(ver.LastIndexOf('.'), ver.Length - ver.LastIndexOf('.'));
            this.Text = "Curelog Viewer V " + ver;
            
            // Load and FormClosing are hooked here rather than in the designer; Form1_Load then
            // builds the display and tries to connect.
            this.Load += Form1_Load;
            this.FormClosing += Form1_FormClosing;
            this.Controls.Add(SGlobals._statusLabelBottom);

            SGlobals._statusLabelBottom.Dock = DockStyle.Bottom;

            SGlobals._statusLabelBottom.tSMI_German.Click += (new System.EventHandler(b_languageDE_Click));
            SGlobals._statusLabelBottom.tSMI_English.Click += (new System.EventHandler(b_languageEN_Click));
        }
        #region Initialistion
        /// <summary>
        /// Saves the chart axis state to settings, then stops loading and disconnects. Any
        /// exception in this sequence, including a missing display, ends in a message box instead
        /// of blocking the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each axis Tag holds a two-element bool array (auto min, auto max) set in
                // Form1_Load; if it is absent or of another type the cast yields null and both
                // flags default to true.
                bool[] startx = null, starty = null;

                try
                {
                    startx = _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Tag as bool[];
                    starty = _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Tag as bool[];
                }
                catch
                {

                }


                if (startx == null) startx = new bool[] { true, true };
                if (starty == null) starty = new bool[] { true, true };

                Properties.Settings.Default.XAxisMinAuto = startx[0];
                Properties.Settings.Default.XAxisMaxAuto = startx[1];
                Properties.Settings.Default.YAxisMinAuto = starty[0];
                Properties.Settings.Default.YAxisMaxAuto = starty[1];

                // The actual limits are saved too, so a manual range comes back at the next start.
                Properties.Settings.Default.XAxisMin = _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Minimum;
                Properties.Settings.Default.XAxisMax = _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Maximum;

                Properties.Settings.Default.YAxisMin = _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Minimum;
                Properties.Settings.Default.YAxisMax = _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Maximum;

                Properties.Settings.Default.Save();

                // Cancel is only a request; DoWork checks it between device reads.
                bW_loadMeas.CancelAsync();

                this.disconnect();
            }
            catch
            {
                MessageBox.Show("Trennen nicht richtig Möglich");
            }

        }
        /// <summary>
        /// Order matters: ResetAll runs before the display exists, so its ClearAll is skipped; the
        /// display is created and wired, settings are applied to it, and only then is a connection
        /// attempted.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ResetAll();
            bW_loadMeas.CancelAsync();
            SGlobals._statusLabelBottom.tSSL_Connect.BackColor = System.Drawing.Color.LightPink;
            SGlobals._statusLabelBottom.tSSL_Connect.Text = Language.getConnenctButtonText[3];

            // Tab page 0 is the one disconnect keeps; the other tabs are built per channel after
            // connecting.
            _measumentDisplayAkt = new MeasumentDisplay(1) ;
            splitContainer1.Panel2.Controls.Add(_measumentDisplayAkt);
            _measumentDisplayAkt.Dock = DockStyle.Fill;
            _measumentDisplayAkt.Enabled = false;
            _measumentDisplayAkt.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            _measumentDisplayAkt.LockGui(false);
            b_Speichern.Enabled = false;
            // Two callbacks connect the controls: an offset change in the display updates the
            // table, and a selection change in the table redraws the chart.
            _measumentDisplayAkt.triggernewOffsetinTabel = sendnewOffsetinTabel;
            _measurmentTabel.DisplayMeasurmentChange = DisplayMeasurmentChange;


            // Restores the auto flags and limits written by Form1_FormClosing; the flags go back
            // into the axis Tags where the closing handler reads them.
            bool[] x = new bool[] { true, true }, y = new bool[] { true, true };
            x[0] = Properties.Settings.Default.XAxisMinAuto;
            x[1] = Properties.Settings.Default.XAxisMaxAuto;
            y[0] = Properties.Settings.Default.YAxisMinAuto;
            y[1] = Properties.Settings.Default.YAxisMaxAuto;

            _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Tag = x;
            _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Tag = y;

            _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Minimum = Properties.Settings.Default.XAxisMin;
            _measumentDisplayAkt.chart1.ChartAreas[0].AxisX.Maximum = Properties.Settings.Default.XAxisMax;

            _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Minimum = Properties.Settings.Default.YAxisMin;
            _measumentDisplayAkt.chart1.ChartAreas[0].AxisY.Maximum = Properties.Settings.Default.YAxisMax;

            // The English handler acts only when the English item is not yet checked, so calling
            // it here switches the interface once.
            if (Properties.Settings.Default.isEnglish)
            {
                b_languageEN_Click(SGlobals._statusLabelBottom.tSMI_English, new EventArgs());
            }

            // Tries to connect at startup, so a plugged-in device is loaded without pressing the
            // button.
            b_Conne();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// The same button connects and disconnects; b_Conne decides which.
        /// </summary>
        private void b_Connect_Click(object sender, EventArgs e)
        {
            b_Conne();
        }
        //stellt connect und disconnect fest
        private void b_Conne()
        {
            // Connected: stop loading and tear down. Not connected: try every port; on success
            // reset all data, then choose by device type and stored count. A device of type
            // DT.BASE gets no measurement view and opens the info dialog at once; a count of zero
            // or less shows the no-measurement panel; otherwise channels are set up and loading
            // starts at aktMeas = 1.
            if (SGlobals._steuerungDatenlogger.isComConnect)
            {
                bW_loadMeas.CancelAsync();
                disconnect();
            }
            else if (connect())
            {
                // connect() can succeed while isComConnect is still false; the method then stops
                // here with the status left as it was.
                if (SGlobals._steuerungDatenlogger.isComConnect == false)
                {
                    return;
                }
                else
                {
                    SGlobals._statusLabelBottom.tSSL_Comport.Text = SGlobals._steuerungDatenlogger.COMPort;

                    b_Connect.Text = Language.getConnenctButtonText[1];

                    SGlobals._statusLabelBottom.tSSL_Connect.BackColor = System.Drawing.Color.LightGreen;
                    SGlobals._statusLabelBottom.tSSL_Connect.Text = Language.getConnenctButtonText[2];

                    b_info.Enabled = true;

                    //Table clear
                    _measurmentTabel.clearAllRows();
                    //Meas Data clear
                    _measumentDisplayAkt.ClearAll();
                    // Tabs and SGlobals._messdat are cleared before loading so list indexes start
                    // at 0 and match table rows.
                    _measumentDisplayAkt.ClearTabs();

                    SGlobals._messdat.Clear();
                    
                    _measumentDisplayAkt.Enabled = false;
                    if (SGlobals._steuerungDatenlogger.i_DeviceTyp == steuerungDatenlogger.DT.BASE)
                    {
                        NoMeasDisplay();
                        // Opens the info dialog; for this device type b_info_Click subscribes an
                        // Application.Exit handler to its closing.
                        b_info.PerformClick();

                        return;
                    }
                    else if (SGlobals._steuerungDatenlogger.iMeasQuantity <= 0)
                    {
                        NoMeasDisplay();
                        return;
                    }
                    else
                    {
                        _measumentDisplayAkt.Enabled = true;

                        // Channel count and names are copied into SGlobals before tabs and columns
                        // are built, since the display, the table and the loader read them from
                        // there.
                        SGlobals.NumberOfChannels = SGlobals._steuerungDatenlogger.iChannelQuantity;
                        _measumentDisplayAkt.set(SGlobals._steuerungDatenlogger.iChannelNames);
                        SGlobals.chNames = SGlobals._steuerungDatenlogger.iChannelNames;
                        _measumentDisplayAkt.SetTabControlTabs();
                        _measurmentTabel.SetChannelCollumns(SGlobals._steuerungDatenlogger.iChannelNames);

                        SGlobals._statusLabelBottom.tSPB_load.Style = ProgressBarStyle.Marquee;      
                        SGlobals._statusLabelBottom.set_StatusStripText(Language.Vorgang1, false);

                        aktMeas = 1;
                        getMeasStart(true);
                    }
                }
            }
            else
            {
                SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(2), true);
            }
        }
        /// <summary>
        /// Vetindet Programm und Gerät 
        /// </summary>
        /// <returns></returns>
        private bool connect()
        {
            // Tries ports in the order GetPortNames returns them; the first whose Connect()
            // returns true wins. With no ports, or none answering, the method returns false and
            // COMPort is left set to the last port tried.
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                SGlobals._steuerungDatenlogger.COMPort = port;
                if (SGlobals._steuerungDatenlogger.Connect())
                {
                    // The timer, 1000 ms in the designer, polls the link and calls disconnect when
                    // it drops.
                    t_checkdisk.Start();
                    return true;
                }
                SGlobals._statusLabelBottom.tSSL_Connect.BackColor = System.Drawing.Color.LightPink;
            }

            return false;
        }
        /// <summary>
        /// Resets the interface to the unconnected state: device closed, data and table cleared,
        /// extra tabs removed, buttons disabled, polling stopped. Any exception shows the error
        /// message box.
        /// </summary>
        private void disconnect()
        {
            try
            {
                if (bW_loadMeas.IsBusy)
                {
                    bW_loadMeas.CancelAsync();
                }

                SGlobals._steuerungDatenlogger.disconnect();

                b_Connect.Text = Language.getConnenctButtonText[0];

                SGlobals._statusLabelBottom.tSSL_Connect.BackColor = System.Drawing.Color.LightPink;
                SGlobals._statusLabelBottom.tSSL_Connect.Text = Language.getConnenctButtonText[3];

                SGlobals._statusLabelBottom.tSPB_load.Style = ProgressBarStyle.Blocks;

                _measurmentTabel.clearAllRows();
                _measumentDisplayAkt.ClearAll();

                SGlobals._messdat.Clear();

                // Removes from the end down to index 1 so earlier indexes stay valid and tab 0
                // remains.
                for (int i = _measumentDisplayAkt.tabControl1.TabPages.Count - 1; i >= 1; i--)
                {
                    _measumentDisplayAkt.tabControl1.TabPages.RemoveAt(i);
                }

                _measurmentTabel.p_noMeasVisible(false);

                _measumentDisplayAkt.Enabled = false;
                b_info.Enabled = false;

                b_RefMeas.Enabled = false;
                b_Speichern.Enabled = false;
                _measumentDisplayAkt.LockGui(false);

                t_checkdisk.Stop();
            }
            catch
            {
                MessageBox.Show(Language.getError(15), Language.getError(0), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Shows the no-measurement panel and resets table, chart and buttons; DoEvents lets the
        /// change paint before the caller returns.
        /// </summary>
        private void NoMeasDisplay()
        {
            _measurmentTabel.p_noMeasVisible(true);

            this.Cursor = Cursors.Default;
            SGlobals._statusLabelBottom.tSPB_load.Style = ProgressBarStyle.Blocks;

            _measurmentTabel.loadMes = false;
            _measurmentTabel.clearAllRows();
            _measurmentTabel.dGV_MeasSelection.Refresh();

            _measumentDisplayAkt.ClearAll();
            _measumentDisplayAkt.LockGui(false);
            b_RefMeas.Enabled = false;
            b_Speichern.Enabled = false;
            Application.DoEvents();
        }
        /// <summary>
        /// setzt die GUI resolution "reset"
        /// </summary>
        private void ResetAll()
        {
            // Max and Min are set to -2^23 and 2^23, so the first real value replaces each.
            pauseWorker = true;
            this.Max = -(Int32)(Math.Pow(2, 23));
            this.Min = (Int32)(Math.Pow(2, 23));
            this.Delta = 0;
            
            //clean the storage inside the chart

            if (_measumentDisplayAkt != null)
            {
                _measumentDisplayAkt.ClearAll();
            }
            pauseWorker = false;
        }


        /// <summary>
        /// newt true starts a fresh load: extremes reset, table flagged as loading and the first
        /// row checked. newt false continues with the next measurement in the same load.
        /// </summary>
        private void getMeasStart(bool newt)
        {
            // Only one load may run at a time. A call while the worker is busy is refused with a
            // message, not queued, and adds no row.
            if (this.bW_loadMeas.IsBusy)
            {
                MessageBox.Show("Error during the loading of the measurements.");
                return;
            }
            // The row is added before the worker starts so row aktMeas - 1 already exists when the
            // completion handler fills it.
            _measurmentTabel.AddRow();

            if(newt)
            {
                ResetAll();

                _measurmentTabel.loadMes = true;
                // Checks column 1 of row 0, so the first measurement is selected, matching the
                // mesIndexe of {0} the completion handler sets for aktMeas 1.
                _measurmentTabel.dGV_MeasSelection[1, 0].Value = true;
            }

            // Resets the extremes for each measurement, including follow-up loads with newt false.
            this.Max = -8388608; //Mit den Min/Max Werten wird Grafik größe verarbeitet
            this.Min = 8388608;

          
                this.bW_loadMeas.RunWorkerAsync();
        }


        /// <summary>
        /// Runs on a worker thread and only asks the device controller to load measurement aktMeas;
        /// the result stays in SGlobals._steuerungDatenlogger and is read on the UI thread in
        /// RunWorkerCompleted.
        /// </summary>
        private void bW_loadMeas_DoWork(object sender, DoWorkEventArgs e)
        {


            BackgroundWorker worker = sender as BackgroundWorker;
            int cnt = 0;
            e.Cancel= false;


            // Setting e.Cancel makes RunWorkerCompleted see Cancelled and record the measurement
            // as failed.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
            
                // cnt counts failed reads: after the fourth failure cnt is 4, greater than 3, so
                // at most four attempts are made. A pending cancel stops the retries early.
                while (!(SGlobals._steuerungDatenlogger.LoadMeasDataFromDevice(aktMeas)))
                {
                    cnt++;

                    if (cnt > 3)
                    {
                        e.Cancel = true;
                        break;
                    }

                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }
            }
        }
        private void bW_loadMeas_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread once per measurement. It records either an error entry or the
        /// parsed data, then either starts the next load or finishes. Because the worker is no
        /// longer busy when this event is raised, the getMeasStart call near the end can restart
        /// it.
        /// </summary>
        private void bW_loadMeas_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region Messung nötig
            // A load that brought no data counts as failed as well.
            if(e.Cancelled || SGlobals._steuerungDatenlogger.Measerg == null)
            {
                // After a disconnect the failure is dropped silently and no further load is
                // chained.
                if (SGlobals._steuerungDatenlogger.isComConnect == false)
                    return;

                string error = Language.getError(11) + aktMeas.ToString() + ".";
                SGlobals._statusLabelBottom.set_StatusStripText(error, true);
                Application.DoEvents();

                // An error entry is still added so list index aktMeas - 1 stays aligned with the
                // table row.
                Messdat _mesdat = new Messdat(aktMeas-1, SGlobals._steuerungDatenlogger.iChannelQuantity);
                _mesdat.Error = true;
                
                _measurmentTabel.setRowInfos(aktMeas-1, _mesdat);
                
                SGlobals._messdat.Add(_mesdat);
            #endregion
            }
            else if (!e.Cancelled)
            {
                //Daten werden gelesen und gespeichert
                Messdat _mesdat = new Messdat(aktMeas - 1, SGlobals._steuerungDatenlogger.iChannelQuantity);
                // Measerg holds samples interleaved by channel: value j of sample i sits at i *
                // NumberOfChannels + j. With 2 channels and 6 values there are 3 samples, and
                // channel 1 of sample 2 is Measerg[5]. A remainder left by the integer division is
                // not read.
                _mesdat.Error = false;
                double[][] doubleMessdata = new double[SGlobals.NumberOfChannels][];
                // For each sample, the sum across all channels is built next to the per-channel
                // arrays.
                double[] SumMessdata = new double[SGlobals._steuerungDatenlogger.Measerg.Length / SGlobals.NumberOfChannels];

                for (int i = 0; i < SGlobals.NumberOfChannels; i++)
                {
                    doubleMessdata[i] = new double[SGlobals._steuerungDatenlogger.Measerg.Length / SGlobals.NumberOfChannels];
                }
                
                for (int i = 0; i < SGlobals._steuerungDatenlogger.Measerg.Length / SGlobals.NumberOfChannels; i++) //[i] iterieren des Datenarrays bis zur Länge des Arrays
                {
                    SumMessdata[i] = 0;
                    for (int j = 0; j < SGlobals.NumberOfChannels; j++)
                    {
                        doubleMessdata[j][i] = (SGlobals._steuerungDatenlogger.Measerg[i* SGlobals.NumberOfChannels+j]);
                        SumMessdata[i] += SGlobals._steuerungDatenlogger.Measerg[i * SGlobals.NumberOfChannels + j];

                        // Because of the else, one value updates either Max or Min; the reset to
                        // -8388608 and 8388608 means the first values still set both.
                        if (SGlobals._steuerungDatenlogger.Measerg[i * SGlobals.NumberOfChannels + j] > Max)
                        {
                            Max = SGlobals._steuerungDatenlogger.Measerg[i * SGlobals.NumberOfChannels + j];
                        }
                        else if (SGlobals._steuerungDatenlogger.Measerg[i * SGlobals.NumberOfChannels + j] < Min)
                        {
                            Min = SGlobals._steuerungDatenlogger.Measerg[i * SGlobals.NumberOfChannels + j];
                        }
                    }
                }

                // Dose and Peak are copied element by element into arrays the Messdat already
                // owns, up to the length of those arrays.
                _mesdat.SPS = SGlobals._steuerungDatenlogger.aktMeasSPS;
                _mesdat.StartTime = SGlobals._steuerungDatenlogger.aktMeasDate;
                Array.Copy(SGlobals._steuerungDatenlogger.aktMeasDose, _mesdat.Dose, _mesdat.Dose.Length);
                Array.Copy(SGlobals._steuerungDatenlogger.aktMeasPW, _mesdat.Peak, _mesdat.Peak.Length);

                _mesdat.MeasSeconds = SGlobals._steuerungDatenlogger.aktMeasSeconds;
                _mesdat.Messdata = doubleMessdata;
                _mesdat.MessdataSumme = SumMessdata;
            
                _measurmentTabel.setRowInfos(aktMeas - 1, _mesdat);

                // A Max of exactly 0 becomes 0.5 so the chart's Y range is not zero.
                if (this.Max == 0)
                    this.Max = 0.5;

                SGlobals._messdat.Add(_mesdat);

                // Only the first measurement is drawn while loading; later ones are drawn when
                // their rows are checked.
                if(aktMeas == 1)
                {

                    SGlobals.mesIndexe = new int[1];
                    setMeasGrafCompleatMeas(0);

                    _measumentDisplayAkt.Update();
                }
            }
            #region Prüft Anzahl der vorhandenen Messdaten
            // If measurements remain, the next index is loaded; otherwise the table leaves loading
            // mode, the chart controls unlock and save and reference become available.
            if (aktMeas < SGlobals._steuerungDatenlogger.iMeasQuantity)
            {
                aktMeas++;
                getMeasStart(false);
            }
            else
            {
                // aktMeas is set back to 1 once every measurement has been handled.
                aktMeas = 1;
                SGlobals._statusLabelBottom.tSPB_load.Style = ProgressBarStyle.Blocks;
                _measurmentTabel.loadMes = false;
                _measurmentTabel.dGV_MeasSelection.Refresh();
                _measumentDisplayAkt.LockGui(true);
                b_RefMeas.Enabled = true;
                b_Speichern.Enabled = true;
                _measurmentTabel.dGV_MeasSelection.ClearSelection();
                Application.DoEvents();
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Changing tabs redraws the chart for the new tab.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setMessIndexfromTable();
        }

        /// <summary>
        /// Moves the single chart into the selected tab, then rebuilds SGlobals.mesIndexe from
        /// checked rows and draws either one complete measurement or one channel across several.
        /// </summary>
        private void setMessIndexfromTable()
        {
            _measumentDisplayAkt.tabControl1.SelectedTab.Controls.Add(_measumentDisplayAkt.chart1);
            _measumentDisplayAkt.tabControl1.Dock = DockStyle.Fill;
            // The array is sized for all rows and shrunk to the checked count below. With rows 0
            // and 2 of 4 checked, it becomes {0, 2}.
            SGlobals.mesIndexe = new int[_measurmentTabel.dGV_MeasSelection.Rows.Count];
            int c = 0;
            bool nomeas = true;

            for (int i = 0; i < _measurmentTabel.dGV_MeasSelection.Rows.Count; i++)
            {
                if ((bool)_measurmentTabel.dGV_MeasSelection[_measurmentTabel.dGV_MeasSelection.Columns["C_CheckBox"].Index, i].Value)
                {
                    SGlobals.mesIndexe[c++] = i;
                    nomeas = false;
                }
            }


            // With nothing checked the chart is only cleared and mesIndexe keeps its length of
            // rows.
            if (nomeas)
                _measumentDisplayAkt.ClearAll();
            else
            {
                Array.Resize(ref SGlobals.mesIndexe, c);

                // A tab whose Tag is NumberOfChannels or more shows the complete view; with one
                // measurement checked that means all its series. Otherwise the tab's Tag is used
                // as the series index for every checked measurement.
                if ((c == 1) && (Convert.ToInt32(_measumentDisplayAkt.tabControl1.SelectedTab.Tag) >= SGlobals.NumberOfChannels))
                    setMeasGrafCompleatMeas(SGlobals.mesIndexe[0]);
                else
                    setMeasGrafChannels(SGlobals.mesIndexe, Convert.ToInt32(_measumentDisplayAkt.tabControl1.SelectedTab.Tag));
            }
        }

        #region Draw new Graf

        /// <summary>
        /// Called by the table when the selection changes: no index clears the chart, one index
        /// draws the complete measurement and shows the info box, several draw one series per
        /// measurement.
        /// </summary>
        private void DisplayMeasurmentChange()
        {
            if (SGlobals.mesIndexe.Length < 1)
            {
                _measumentDisplayAkt.ClearAll();
                return;
            }
            else if (SGlobals.mesIndexe.Length <= 1)
            {
                setMeasGrafCompleatMeas(SGlobals.mesIndexe[0]);
                _measumentDisplayAkt.gB_Info.Visible = true;
            }
            else
            {
                _measumentDisplayAkt.gB_Info.Visible = false;
                // With several channels the series index NumberOfChannels is drawn, the series
                // after the per-channel ones; with one channel it is series 0.
                int channel = 0;
                if (SGlobals.NumberOfChannels > 1)
                    channel = SGlobals.NumberOfChannels;

                setMeasGrafChannels(SGlobals.mesIndexe, channel);
            }
        }

        /// <summary>
        /// Draws every series of one measurement: only series 0 with one channel, otherwise
        /// NumberOfChannels + 1 series. The Y limit is then taken from the measurement's own
        /// extremes instead of the load-time extremes.
        /// </summary>
        public void setMeasGrafCompleatMeas(int MeasIndex)
        {
            
            _measumentDisplayAkt.ClearAll();
            // A first Y limit from the current Max is set before the series are added.
            _measumentDisplayAkt.setChartMinMaxY(this.Max);
            _measumentDisplayAkt.setChartMinMaxX(SGlobals._messdat[MeasIndex].Measpoints);

            // The extra series beyond the channel count is the one the protocol writer labels the
            // sum column.
            int chcorr = 1;

            if (SGlobals.NumberOfChannels > 1)
                chcorr = SGlobals.NumberOfChannels + 1;

            for (int i = 0; i < chcorr ; i ++)
            {
                if (SGlobals._messdat[MeasIndex] == null)
                    continue;
                if (SGlobals._messdat[MeasIndex].MeasSeries.Count == 0)
                    continue;

                _measumentDisplayAkt.setSerietuChart(SGlobals._messdat[MeasIndex].MeasSeries[i]);
            }
            // Max and Min are the largest and smallest entries of the per-channel extreme arrays
            // of this measurement.
            this.Max = SGlobals._messdat[MeasIndex].Max.Max();
            this.Min = SGlobals._messdat[MeasIndex].Min.Min();

            _measumentDisplayAkt.setChartMinMaxX(0);

            // Guards keep the Y range positive and above Min: Max 0 becomes 0.5; Max 2 with Min 3
            // becomes 3.5.
            if (this.Max <= 0)
                this.Max = 0.5;
            if (this.Max < this.Min)
                this.Max = this.Min + 0.5;
            _measumentDisplayAkt.setChartMinMaxY(this.Max);
            _measumentDisplayAkt.setDoseMaxfromGraf();
        }

        /// <summary>
        /// Overlays series Channel of each listed measurement, skipping null entries and entries
        /// without series, and sets the Y limit from the largest per-channel Max found. The local
        /// Max and Min shadow the fields, so the fields are unchanged.
        /// </summary>
        public void setMeasGrafChannels(int[] MeasIndexs, int Channel)
        {
            _measumentDisplayAkt.ClearAll();

            // Start at -2^23 and 2^23 so any stored extreme replaces them.
            double Max = -8388608;
            double Min = 8388608;

            int MaxMeasPoints = (int)Min;
            

            _measumentDisplayAkt.setChartMinMaxY(Max);
            _measumentDisplayAkt.setChartMinMaxX(MaxMeasPoints);

            MaxMeasPoints = SGlobals._messdat[MeasIndexs[0]].Measpoints;

            // Each measurement must have at least Channel + 1 series.
            foreach (var i in MeasIndexs)
            {
                if(!(SGlobals._messdat[i] == null))
                if(!(SGlobals._messdat[i].MeasSeries.Count == 0))
                {
                    _measumentDisplayAkt.setSerietuChart(SGlobals._messdat[i].MeasSeries[Channel]);
                    
                    if (SGlobals._messdat[i].Measpoints > MaxMeasPoints)
                    {
                        MaxMeasPoints = SGlobals._messdat[i].Measpoints;
                    }
                    if (SGlobals._messdat[i].Max[Channel] > Max)
                    {
                        Max = SGlobals._messdat[i].Max[Channel];
                    }

                    if (SGlobals._messdat[i].Min[Channel] < Min)
                    {
                        Min = SGlobals._messdat[i].Min[Channel];
                    }
                    
                }
            }

            // Same Y guards as setMeasGrafCompleatMeas: a non-positive Max becomes 0.5, and a Max
            // below Min becomes Min + 0.5.
            _measumentDisplayAkt.setChartMinMaxX(0);
            if (Max <= 0)
                Max = 0.5;
            if (Max < Min)
                Max = Min + 0.5;
            _measumentDisplayAkt.setChartMinMaxY(Max);
        }

        #endregion

        /// <summary>
        /// Assigned as the display's triggernewOffsetinTabel callback so an offset set in the
        /// display reaches the table.
        /// </summary>
        private void sendnewOffsetinTabel()
        {
            _measurmentTabel.newOffsetforTable();
        }

        #region Button Function

        /// <summary>
        /// Writes one CSV protocol per checked, error-free row into the chosen folder, then opens
        /// that folder in Explorer. Checked rows with Error set only post a status message.
        /// </summary>
        private void B_Speichern_Click(object sender, EventArgs e) //Speichern der Messung als .csv
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();

            if(result == DialogResult.OK)
            {          

            for (int i = 0; i < _measurmentTabel.dGV_MeasSelection.Rows.Count; i++)
            {
                if ((bool)this._measurmentTabel.dGV_MeasSelection[_measurmentTabel.dGV_MeasSelection.Columns["C_CheckBox"].Index, i].Value && !SGlobals._messdat[i].Error)
                {
                    // The name is the start time as yyyyMMdd_HHmmss, then _MeasProtocol_Curlog,
                    // the device serial number and .csv; a start at 14:07:09 contributes _140709.
                    string FileName = SGlobals._messdat[i].StartTime.ToString("yyyyMMdd_HHmmss") + "_MeasProtocol_Curlog" + SGlobals._steuerungDatenlogger.iSerialNr.ToString() + ".csv";

               
                    // No renames the file with a Copy_ prefix and checks again, so repeats give
                    // Copy_Copy_ and so on; Yes overwrites; Cancel leaves the method, skipping the
                    // remaining rows and Explorer.
                    while (System.IO.File.Exists(folderBrowserDialog1.SelectedPath + "\\" + FileName))
                    {
                        result = MessageBox.Show(FileName + " ist bereits vorhanden. \nSoll Sie überschrieben werden?",
                            "Fehler", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        if (result == DialogResult.No)
                        {
                            FileName = "Copy_" + FileName;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            break;
                        }
                        else
                            return;
                    }

                    // The path is joined with a backslash; the writer takes the file name back
                    // from the text after the last backslash.
                    Messprotokol_Ertselle(folderBrowserDialog1.SelectedPath + "\\" + FileName, SGlobals._messdat[i]);
                }
                else if(SGlobals._messdat[i].Error)
                {
                    SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(9),true);
                }
            }

            // Explorer opens even when no file was written.
            Process.Start("explorer.exe", folderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Reads a protocol CSV in the layout Messprotokol_Ertselle writes and adds it as a
        /// reference measurement with its own row, colour and offset. Any parse or index failure
        /// lands in the catch and shows error 8.
        /// </summary>
        private void B_RefMeas_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV Files | *.csv";
            DialogResult result = openFileDialog1.ShowDialog();
            
            Messdat newMeas;

            double tempdouble;

            bool isRead = false;

            double[][] doublereadMess; 
            double refOffset = 0;

            int reflNumberOfChannels = 0;

            if (result == DialogResult.OK)
            {
                try
                { 
                    StreamReader sr = new StreamReader(openFileDialog1.OpenFile());
                    substring = sr.ReadToEnd().Split('\r');
                    sr.Close();

                    // substring[5] is the Serial number line of the protocol: filename, protocol
                    // date, version, blank and info header come before it.
                    string[] substring2 = substring[5].Split(new char[] { ';' });
                    // Without a device any file is accepted and the display is enabled; with a
                    // device the file's serial field must appear within the connected serial
                    // number.
                    if (!SGlobals._steuerungDatenlogger.isComConnect)
                    {
                        isRead = true;
                        _measumentDisplayAkt.Enabled = true;
                    }
                    else if (SGlobals._steuerungDatenlogger.isComConnect && SGlobals._steuerungDatenlogger.iSerialNr.Contains(substring2[1]))
                    {
                        isRead = true;
                    }
                    else
                    {
                        isRead = false;
                    }
                    
                    if (isRead)
                    {
                        int iread = 10;
                        substring2 = substring[iread].Split(new char[] { ';' });

                        
                        reflNumberOfChannels = Convert.ToInt32(substring2[1]);
                        newMeas = new Messdat(SGlobals._messdat.Count, reflNumberOfChannels);
                        newMeas.isRefMeas = true;

                        // When offline with an empty table, the channel layout is taken from the
                        // file; otherwise the current layout is kept.
                        if (!SGlobals._steuerungDatenlogger.isComConnect)
                        {
                            if (_measurmentTabel.dGV_MeasSelection.Rows.Count <= 0)
                            {
                                SGlobals.chNames = new string[reflNumberOfChannels];
                                SGlobals.NumberOfChannels = reflNumberOfChannels;
                                for (int i = 0; i < reflNumberOfChannels; i++)
                                {
                                    substring2 = substring[12 + i * 2].Split(new char[] { ';' });
                                    SGlobals.chNames[i] = substring2[1];
                                    SGlobals._steuerungDatenlogger.iChannelNames[i] = substring2[1];
                                }

                                _measumentDisplayAkt.SetTabControlTabs();
                                _measurmentTabel.SetChannelCollumns(SGlobals._steuerungDatenlogger.iChannelNames);
                                _measumentDisplayAkt.LockGui(true);
                                _measumentDisplayAkt.set(SGlobals.chNames);
                            }
                        }
                        // Skips the channel block and the two blank lines and the measurement
                        // header: with 2 channels iread goes from 10 to 19, the Sampling rate
                        // line. Each following field line is read in order, advancing iread.
                        iread += 5 + 2 * reflNumberOfChannels;
                        substring2 = substring[iread++].Split(new char[] { ';' });
                        newMeas.SPS = Convert.ToInt32(substring2[1]);
                        
                        substring2 = substring[iread++].Split(new char[] { ';' });
                        newMeas.Measpoints = Convert.ToInt32(substring2[1]);

                        // Peak and Dose rows carry one value per channel after the label. Commas
                        // become dots so values written with a comma decimal parse with the
                        // invariant culture.
                        substring2 = substring[iread++].Split(new char[] { ';' });

                        for (int i = 0; i < reflNumberOfChannels; i++)
                        {
                            newMeas.Peak[i] = Convert.ToDouble(substring2[i + 1].Replace(',', '.'), CultureInfo.InvariantCulture);
                        }

                        substring2 = substring[iread++].Split(new char[] { ';' });

                        for (int i = 0; i < reflNumberOfChannels; i++)
                        {
                            newMeas.Dose[i] = Convert.ToDouble(substring2[i + 1].Replace(',', '.'), CultureInfo.InvariantCulture);
                        }


                        // The line reads label; HH:mm:ss; length followed by s. The trailing s
                        // becomes a space before parsing the length, and the time part is split on
                        // colons.
                        substring2 = substring[iread++].Split(new char[] { ';' });
                        newMeas.MeasSeconds = Convert.ToDouble(substring2[2].Replace(',', '.').Replace('s', ' '), CultureInfo.InvariantCulture);

                        substring2 = substring2[1].Split(new char[] { ':' });
                        int M_H = Convert.ToInt32(substring2[0]), M_Min = Convert.ToInt32(substring2[1]), M_s = Convert.ToInt32(substring2[2]);

                        // The date field is dd.MM.yyyy; the label also contains dots, so the split
                        // on ';' has to come first.
                        substring2 = substring[iread++].Split(new char[] { ';' })[1].Split(new char[] { '.' });
                        int M_D = Convert.ToInt32(substring2[0]), M_M = Convert.ToInt32(substring2[1]), M_Y = Convert.ToInt32(substring2[2]);

                        newMeas.StartTime = new DateTime(M_Y, M_M, M_D, M_H, M_Min, M_s);



                        // The Adjusted offset value is kept and applied to the series after the
                        // reference is drawn.
                        substring2 = substring[iread++].Split(new char[] { ';' });
                        refOffset = Convert.ToDouble(substring2[1].Replace(',', '.'), CultureInfo.InvariantCulture);

                        // One array per channel plus one more for the sum column, each Measpoints
                        // long.
                        doublereadMess = new double[reflNumberOfChannels + 1][];
                        for (int i = 0; i <= reflNumberOfChannels; i++)
                            doublereadMess[i] = new double[newMeas.Measpoints];

                        Max = -8388608;
                        Min = 8388608;

                        // Skips the two blank lines, Start measurement, the star line and the
                        // column header, landing on the first data row.
                        iread += 5;

                        for (int j = 0; j < newMeas.Measpoints; j++)
                        {
                            substring2 = substring[iread + j].Split(new char[] { ';' });

                            // Field 0 is the time and is not read. A field that does not parse
                            // becomes 0: with one channel a row like 0.01;5; has no sum column, so
                            // the empty last field gives a sum of 0.
                            for(int i = 0; i <= reflNumberOfChannels; i ++)
                            {
                                if (!(double.TryParse(substring2[i + 1].Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out tempdouble)))
                                    tempdouble = 0;

                                doublereadMess[i][j] = tempdouble;
                            }
                        }
                        // The last array becomes MessdataSumme and is cut off, so Messdata holds
                        // only the channels.
                        double[] SumMess = doublereadMess[reflNumberOfChannels];
                        Array.Resize(ref doublereadMess, reflNumberOfChannels);

                        newMeas.Messdata = doublereadMess;
                        newMeas.MessdataSumme = SumMess;

                        // Tag 0 on every series, one per channel plus one, stores the reference's
                        // adjusted offset as it starts.
                        for (int i = 0; i<=reflNumberOfChannels; i ++)
                        {
                            newMeas.MeasSeries[i].Tag = 0;
                        }

                        // Offline, every reference gets a new row. Connected, only the first does;
                        // later ones replace the entry at aktMeas.
                        bool createnewref = true;

                        for (int i = 0; i < SGlobals._messdat.Count; i ++)
                        {
                            if (SGlobals._messdat[i].isRefMeas)
                                createnewref = false;
                        }

                        if (createnewref || !SGlobals._steuerungDatenlogger.isComConnect)
                        {
                            _measurmentTabel.AddRow();
                            SGlobals._messdat.Add(newMeas);
                        }
                        else
                            SGlobals._messdat[aktMeas] = newMeas;


                        // aktMeas now names the last table row, which receives the reference's
                        // infos, colour and check mark.
                        aktMeas = _measurmentTabel.dGV_MeasSelection.Rows.Count - 1;


                        _measurmentTabel.setRowInfos(aktMeas, newMeas);
                        _measurmentTabel.setRowInfos(aktMeas, newMeas);
                        int ccref = 0;

                        // Connected, every reference uses colour 0. Offline, the colour follows
                        // the row and wraps around the list: with 3 colours, row 4 gets colour 1.
                        if (!SGlobals._steuerungDatenlogger.isComConnect)
                        {
                            ccref = aktMeas;
                        }

                        while (ccref >= SGlobals.RefColor.Count) //falls mehr Referenzen sind wie farben in SGlobals.RefColor vhorhanden sind
                        {
                            ccref -= SGlobals.RefColor.Count;
                        }

                        _measurmentTabel.dGV_MeasSelection.Rows[aktMeas].Cells[1].Style.BackColor = SGlobals.RefColor[ccref];
                        // The delete menu's Tag records the last row index.
                        _measurmentTabel.cMS_DeleteRefMeas.Tag = _measurmentTabel.dGV_MeasSelection.Rows.Count-1;
                        _measurmentTabel.dGV_MeasSelection.Rows[aktMeas].Cells[1].Value = true;
                        setMessIndexfromTable();
                        DisplayMeasurmentChange();
                        // The offset is applied only after drawing, then shown in the offset grid
                        // with one decimal.
                        OffsetFunktions temppp = new OffsetFunktions();
                        temppp.setOffset(refOffset, SGlobals._messdat[aktMeas].MeasSeries);
                        _measurmentTabel.dGV_Offset.Rows[aktMeas].Cells[0].Value = refOffset.ToString("F1");


                    
                    isRead = true;
                    }
                }
                catch
                {
                    // Any exception, whether a short file, a missing field or a bad number, marks
                    // the read as failed.
                    isRead = false;
                }

                
                if (!isRead)
                {
                    SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(8),true);  
                }
                    
            }
        }

        #endregion

        /// <summary>
        /// Writes one measurement as a semicolon-separated protocol whose line order
        /// B_RefMeas_Click depends on, so a change in either method must be matched in the other.
        /// Returns false for error entries or when the user cancels after a file cannot be created,
        /// and true once the file is written.
        /// </summary>
        private bool Messprotokol_Ertselle(string savePath, Messdat MessdatProt)
        {
            StreamWriter sw = null;

            bool cancel = true;

            if (MessdatProt.Error)
                return false;

            // Creation is retried for as long as the user chooses Retry.
            while (cancel)
            {
                try
                {
                    sw = File.CreateText(Convert.ToString(savePath));

                    cancel = false;

                }
                catch
                {
                    if (MessageBox.Show("Fehler beim erstellen des Messprotokolls", "", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            //Kreiren des Protokolls
            sw.WriteLine(savePath.Split('\\')[savePath.Split('\\').Length - 1], System.Text.Encoding.Default);
            // Protocol and measurement dates use dd.MM.yyyy, matching the dot split used by the
            // reader.
            sw.WriteLine("Protocol date (dd.mm.yyyy); " + System.DateTime.Now.ToString("dd.MM.yyyy"));
            sw.WriteLine("Software version number; " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            sw.Write(Environment.NewLine);

            sw.WriteLine("*************** Curlog Info ***************");
            sw.WriteLine("Serial number;" + SGlobals._steuerungDatenlogger.iSerialNr);
            sw.WriteLine("Firmware version;" + SGlobals._steuerungDatenlogger.iFirmware);
            sw.WriteLine("Type number;" + SGlobals._steuerungDatenlogger.iType);
            sw.WriteLine("Currently set sampling rate;" + SGlobals._steuerungDatenlogger.SPS[SGlobals._steuerungDatenlogger.iSampleRate] + " sps");
            sw.WriteLine("Number of existing measurements;" + SGlobals._steuerungDatenlogger.iMeasQuantity);

            sw.WriteLine("Number of channels;" + SGlobals._steuerungDatenlogger.iChannelQuantity);
            sw.Write(Environment.NewLine);

            for (int i = 0; i < SGlobals._steuerungDatenlogger.iChannelQuantity; i++)
            {
                sw.WriteLine("Channel " + (i + 1) + ";" + SGlobals._steuerungDatenlogger.iChannelNames[i]);
                sw.WriteLine("Measuring range;0-" + SGlobals._steuerungDatenlogger.iChannelMeasRange[i] + "mW/cm²", System.Text.Encoding.UTF8);
            }
            sw.Write(Environment.NewLine);
            sw.Write(Environment.NewLine);

            // Measurement numbers are stored 0-based and shown 1-based.
            sw.WriteLine("*************** Measurement Nr. " + (MessdatProt.Messnummer+1) + " ***************]");

            sw.WriteLine("Sampling rate; " + MessdatProt.SPS);
            sw.WriteLine("Quantity of measuring points; " + MessdatProt.Measpoints);
            string peakwrite = string.Empty;
            string dosewrite = string.Empty;
            peakwrite += "Peak [mW/cm²];";
            dosewrite += "Dose [mJ/cm²];";

            for (int i = 0; i < SGlobals._steuerungDatenlogger.iChannelQuantity; i++)
            {
                peakwrite += MessdatProt.Peak[i] + ";";
                dosewrite += MessdatProt.Dose[i] + ";";
            }
            sw.WriteLine(peakwrite, System.Text.Encoding.Default);
            sw.WriteLine(dosewrite, System.Text.Encoding.Default);

            // The length is points divided by rate: 600 points at 100 sps gives 6 s.
            sw.WriteLine("Start time / Meas. Lenth; " + MessdatProt.StartTime.ToString("HH:mm:ss") + ";" + (((double)MessdatProt.Measpoints) / (double)MessdatProt.SPS).ToString() +" s");
            sw.WriteLine("Date of measurement (dd.mm.yyyy); " + MessdatProt.StartTime.ToString("dd.MM.yyyy"));
            // The offset written is the Tag of series 0.
            sw.WriteLine("Adjusted offset; " + MessdatProt.MeasSeries[0].Tag);

            sw.Write(Environment.NewLine);
            sw.Write(Environment.NewLine);

            sw.Write("Start measurement:" + Environment.NewLine);
            sw.Write("*****************************************************" + Environment.NewLine);

            string beschreibung = string.Empty;

            beschreibung += "Time [s];";
            for (int i = 0; i < SGlobals._steuerungDatenlogger.iChannelQuantity; i ++)
            {
                beschreibung += "CH " + SGlobals._steuerungDatenlogger.iChannelNames[i] + " [mW/cm²];"; 
            }

            // One value column with one channel; otherwise one per series, including the sum
            // series.
            int cs = 1;
            if (SGlobals._steuerungDatenlogger.iChannelQuantity > 1)
            {
                beschreibung += "Summe [mW/cm²]";
                cs = MessdatProt.MeasSeries.Count;
            }

            sw.WriteLine(beschreibung, System.Text.Encoding.Default);

            // Each row is the X value of series 0, then the Y value of each written series at the
            // same point index, so every written series needs at least Measpoints points.
            for (int i = 0; i < MessdatProt.Measpoints; i++)
            {
                beschreibung = string.Empty;
                beschreibung += MessdatProt.MeasSeries[0].Points[i].XValue + ";";
                for (int j = 0; j < cs; j ++)
                {
                    beschreibung += MessdatProt.MeasSeries[j].Points[i].YValues[0] + ";";
                }
                sw.WriteLine(beschreibung);
            }

            sw.Close();
            return true;
        }

        /// <summary>
        /// Fills the help text, places the dialog relative to this window and shows it modally; any
        /// exception is ignored.
        /// </summary>
        private void b_Help_Click(object sender, EventArgs e)
        {
            try
            {
                setHelp();

                // The point is this window's centre, which the Info dialog receives through
                // positon.
                _Info.positon = new System.Drawing.Point(this.Location.X + this.Width / 2, this.Location.Y + this.Size.Height / 2);
                _Info.ShowDialog(); //wechselt form
            }
            catch
            {

            }
        }

        #region Hilfe
        /// <summary>
        /// Rebuilds the help text each time so it follows the current language.
        /// </summary>
        private void setHelp()
        {
            string[] temptext = new string[Language.getInfoText.Length];
            Array.Copy(Language.getInfoText, temptext, Language.getInfoText.Length);

            _Info.rTB_Infos.Clear();
            _Info.rTB_Infos.Clear();
            _Info.rTB_Infos.Text = "";
            // The font and alignment apply to the SelectedText inserted next.
            _Info.rTB_Infos.SelectionFont = new Font("Lucinda Console", 12);
            _Info.rTB_Infos.SelectionAlignment = HorizontalAlignment.Center;
            _Info.rTB_Infos.SelectedText = "Example Instruments GmbH \n© 2022\n";
            _Info.rTB_Infos.SelectedText += "Musterstraße 1\nD – 00000 Musterstadt\n\n";

            // Only the contact paragraph and the window title depend on the language.
            if (Language.isEnglisch)
            {
                _Info.rTB_Infos.SelectedText += " If you have any questions that are not answered in the manual, please feel free to call us:\n\nTel.: +49(0)0000 / 0 00 00 - 00\nFax: +49(0)0000 / 0 00 00 - 01\n\nor send us an e-mail:\n\ninfo@company.example\n\n";
                _Info.Text = "Help";
            }
            else
            {
                _Info.Text = "Hilfe";
                _Info.rTB_Infos.SelectedText += "Sollten Sie Fragen haben, die im Handbuch nicht beantwortet werden, rufen Sie uns gerne an unter:\n\nTel.: +49(0)0000 / 0 00 00 - 00\nFax: +49(0)0000 / 0 00 00 - 01\n\noder schreiben eine E-Mail an:\n\ninfo@company.example\n\n";
            }
        }
        #endregion

        /// <summary>
        /// Fetches device info, shows the device dialog modally with this window disabled, and
        /// checks the measurement count again afterwards. Any exception is ignored.
        /// </summary>
        private void b_info_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog uses the same controller object as this form.
                _CureLog.steuerungDatenlogger = SGlobals._steuerungDatenlogger;

                SGlobals._steuerungDatenlogger.commandInfos();

                _CureLog.setInfos();

                _CureLog.BackColor = System.Drawing.SystemColors.Window;
                _CureLog.positon = new System.Drawing.Point(this.Location.X + this.Width / 2, this.Location.Y + this.Size.Height / 2);

                //Disable this
                this.Enabled = false;

                // Settings can be changed only while no measurement is being loaded.
                if (!bW_loadMeas.IsBusy)
                    _CureLog.gB_Settings.Enabled = true;
                else _CureLog.gB_Settings.Enabled = false;

                // For this device type, closing the dialog exits the application.
                if (SGlobals._steuerungDatenlogger.i_DeviceTyp == steuerungDatenlogger.DT.BASE)
                {
                    _CureLog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._CureLog_FormClosed);
                }

                // ShowDialog blocks; the lines after it run once the dialog closes.
                _CureLog.ShowDialog();
                
                this.Enabled = true;

                // A count of zero after the dialog switches to the no-measurement panel.
                if(SGlobals._steuerungDatenlogger.iMeasQuantity == 0)
                {
                    NoMeasDisplay();
                }
            }
            catch
            {

            }
        }

        #region Graph
        /// <summary>
        /// Attached only for DT.BASE devices in b_info_Click.
        /// </summary>
        private void _CureLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #endregion

        /// <summary>
        /// Captures whichever form is active into a bitmap of its full size and saves it where the
        /// user chooses.
        /// </summary>
        private void b_picture_Click(object sender, EventArgs e)
        {     
            Form activeForm = Form.ActiveForm;
            using (Bitmap bmp = new Bitmap(activeForm.Size.Width, activeForm.Height))
            {
                activeForm.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

                saveFileDialog1.Filter = "PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    bmp.Save(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Runs every 1000 ms while connected; once the controller reports no connection, the
        /// interface is reset through disconnect, which also stops this timer.
        /// </summary>
        private void t_checkdisk_Tick(object sender, EventArgs e)
        {
            if (!SGlobals._steuerungDatenlogger.isComConnect)
            {
                disconnect();
            }
        }

        #region language
        /// <summary>
        /// Acts only when English is not already checked, then updates the flag, menu checks,
        /// label, setting and culture before retranslating. The setting is saved to disk in
        /// Form1_FormClosing.
        /// </summary>
        private void b_languageEN_Click(object sender, EventArgs e)
        {
            if (!SGlobals._statusLabelBottom.tSMI_English.Checked)
            {
                Language.isEnglisch = true;
                SGlobals._statusLabelBottom.tSMI_German.Checked = false;
                SGlobals._statusLabelBottom.tSMI_English.Checked = true;

                SGlobals._statusLabelBottom.tSSB_Language.Text = SGlobals._statusLabelBottom.tSMI_English.Text;

                Curelog_Viewer.Properties.Settings.Default.isEnglish = true;

                Program.SetCurrentCulture("en");
                changeLanguage();
            }
        }

        /// <summary>
        /// German counterpart of b_languageEN_Click, with the same checks in the same order.
        /// </summary>
        private void b_languageDE_Click(object sender, EventArgs e)
        {
            if (!SGlobals._statusLabelBottom.tSMI_German.Checked)
            {
                Language.isEnglisch = false;
                SGlobals._statusLabelBottom.tSMI_German.Checked = true;
                SGlobals._statusLabelBottom.tSMI_English.Checked = false;

                SGlobals._statusLabelBottom.tSSB_Language.Text = SGlobals._statusLabelBottom.tSMI_German.Text;

                Curelog_Viewer.Properties.Settings.Default.isEnglish = false;

                Program.SetCurrentCulture("de");
                changeLanguage();
            }
        }

        /// <summary>
        /// Reapplies resource texts to every control, then restores the connect texts, which depend
        /// on state rather than resources, and lets the measurements and child controls translate
        /// themselves.
        /// </summary>
        private void changeLanguage()
        {
            this.SuspendLayout();
            (this.Cursor) = Cursors.WaitCursor;

            foreach (Control c in this.Controls)
            {
                changeLText(c);
            }

            // Connected, measurement texts are refreshed too, skipping entries marked as errors.
            if (SGlobals._steuerungDatenlogger.isComConnect)
            {
                b_Connect.Text = Language.getConnenctButtonText[1];
                SGlobals._statusLabelBottom.tSSL_Connect.Text = Language.getConnenctButtonText[2];

                foreach (Messdat _measdat in SGlobals._messdat)
                {
                    if (!_measdat.Error)
                        _measdat.changeLanguage();
                }
            }
            else
            {
                b_Connect.Text = Language.getConnenctButtonText[0];
                SGlobals._statusLabelBottom.tSSL_Connect.Text = Language.getConnenctButtonText[3];
            }

            this._measumentDisplayAkt.changeLanguage();
            this._measurmentTabel.changeLanguage();
            this._CureLog.changeLanguage();

            this.ResumeLayout();
            (this.Cursor) = Cursors.Default;
        }

        /// <summary>
        /// Recursively sets control texts from this form's resources under the current culture,
        /// keyed as Name.Text, or Name.HeaderText for grid columns.
        /// </summary>
        private void changeLText(Control c)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            // A grid only gets its column headers; its child controls are not visited.
            if (c.GetType() == typeof(DataGridView))
            {
                foreach (DataGridViewColumn colums in (c as DataGridView).Columns)
                {

                    try
                    {
                        // A failed lookup for a column is ignored and the old header stays.
                        colums.HeaderText = resources.GetString(colums.Name + ".HeaderText");

                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                

                // The text is set from the Name.Text key before the children are visited.
                c.Text = resources.GetString(c.Name + ".Text");

                foreach (Control cc in c.Controls)
                {
                    changeLText(cc);
                }
            }
        }
        #endregion

        private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calls getMeasStart with newt true: the extremes are reset, the first row is checked and
        /// a new row is added before the worker starts.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            getMeasStart(true);
        }
    }
}

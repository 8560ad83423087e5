/*
 * Drives a measuring data logger over a serial port with a line-based text protocol, and downloads
 * its stored measurements as raw binary samples. Connect opens the port, attaches the receive
 * handler and runs the info query as a handshake. Each command method then writes one command,
 * waits 200 ms and spins until the receive handler is idle, then takes the collected reply under
 * antwortLock. A download switches the same handler into a bulk mode that fills answerBuffer until
 * no data has come for 5 s. The 3-byte samples are then scaled per channel into Measerg and
 * checked against the device's checksum. Sent commands and replies are reported through
 * ComandEvent.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace Curelog_Viewer
{
    class steuerungDatenlogger
    {
        /// <summary>
        /// These args objects are reused and changed for every raise of their event, so a handler
        /// that keeps a reference later sees newer values.
        /// </summary>
        ComandEventArgs comandEventArgs = new ComandEventArgs(0, "");
        ReportEventArgs reportEventArgs = new ReportEventArgs(false, "");
        WaitEventArgs waitEventArgs = new WaitEventArgs(0, 0, false);
        private SerialPort mSerialPortLogger = new SerialPort();
        private double CinV = 2.045 / Math.Pow(2, 23);
        /// <summary>
        /// True while the text-mode receive handler is reading; the command methods and disconnect
        /// spin on it until it clears.
        /// </summary>
        private volatile bool dataResive = false;
        /// <summary>
        /// Set after each bulk chunk is read; the download wait loop clears it and restarts its 5 s
        /// timeout.
        /// </summary>
        private volatile bool dataResive2 = false;
        private bool noError = true;

        public bool b_DoubleCkeck = true;

        /// <summary>
        /// Indexes used below: 0 and 1 are the info queries, 2 the measurement header, 3
        /// calibration, 4 sample rate, 6 time, 7 transfer, 8 erase, 9 date, 10 threshold and 11 the
        /// delete-old flag.
        /// </summary>
        public string[] LoggerComand =  { "InfoNr:01", "InfoNr:02", "InfoMess:","SetKalib","SetSPS",   //4
                                          "SetLanguage", "SetUhrzeit", "TransfMeas", "EraseFlash",      //8 
                                          "SetDate",  "SetThreshold",  "SetDeleteLastMeas" };  //11

        /// <summary>
        /// Maps the rate index sent by the device to samples per second; for example, index 3 gives
        /// 125. LoadMeasDataFromDevice rejects indexes outside 0..7.
        /// </summary>
        public int[] SPS = { 1, 40, 80, 125, 200, 500, 1000, 2000 };
        /// <summary>
        /// Indexed by the low 3 bits of each sample's third byte; for example, 7 scales the value
        /// by 1/128.
        /// </summary>
        public double[] factore_Gain = { 1, 1.0 / 2, 1.0 / 4, 1.0 / 8, 1.0 / 16, 1.0 / 32, 1.0 / 64, 1.0 / 128 };
        public DateTime aktMeasDate = DateTime.Today;
        public double[] Measerg;
        public double aktMeasSeconds;
        public int aktMeasSPS;
        public double aktMeasPageEnd = 0.0;
        public double[] aktMeasDose = new double[4];
        public double[] aktMeasPW = new double[4];
        public double threshold;
        public int i_checkSumm;
        /// <summary>
        /// The buffer is 8,640,000 bytes, which is 2,880,000 three-byte samples. That is the most
        /// one download can store.
        /// </summary>
        private byte[] answerBuffer = new byte[8640000];
        /// <summary>
        /// Switches the receive handler between text replies and raw bytes written into
        /// answerBuffer.
        /// </summary>
        private bool b_getCOMByte = false;
        /// <summary>
        /// Count of raw bytes written so far into answerBuffer; it is also the write offset for the
        /// next chunk.
        /// </summary>
        private long l_counterForMeasData = 0;
        private string comports = "";
 
        private string comerror = "";

        public string ComError
        {
            get { return comerror; }
            set { comerror = value; }
        }

        public string COMPort
        { 
            get { return comports; }
            set { comports = value; } 
        }

        public bool isComConnect { get { return mSerialPortLogger.IsOpen; } }

        private string comporterror = "";

        public string ComPortError
        {
            get { return comporterror; }
            set { comporterror = value; }
        }

        private string antw = "";
        private string[] substr;

        public string iFirmware = "";
        public int FirmwareNumber = 0;

        public string iSerialNr = "";
        public string iType = "";

        public int commandSampleRate
        {
            get
            {
                // Sends "SetSPS?" and returns the first tab-separated field of the reply as an
                // integer. An empty reply, as when not connected, makes Convert throw.
                antw = HandelComandeGet(4);
                substr = antw.Split('\t');
                return Convert.ToInt32(substr[0]);
            }
            set
            {
                // Writes the rate with no decimals and caches it in iSampleRate, whatever the
                // device answers.
                antw = HandelComandeSet(LoggerComand[4], value.ToString("0"));
                iSampleRate = value;
            }
        }
        public int iSampleRate = 1000;

        public double commandThreshold
        {
            set
            {
                // F3 uses the current culture, so a comma separator is turned into a dot. For
                // example, 1.5 is sent as "1.500".
                antw = HandelComandeSet(LoggerComand[10], value.ToString("F3").Replace(',', '.'));
                iThreshold = value;
            }
        }
        public double iThreshold ;

        public int iChannelQuantity = 4;
        private double[] ichannelkalib = new double[4];
        public double[] iChannelKalib
        {
            get {return ichannelkalib; }
            set
            {
                // The leading tab adds to the one HandelComandeSet puts after the colon. With two
                // channels of 1 and 0.5, the line becomes
                // "SetKalib:\t\t1.000000\t0.500000\t\t\r\n". The value must hold at least
                // iChannelQuantity entries.
                string kanalCmd = "\t";
                string tmp = string.Empty;
                for (int i = 0; i < iChannelQuantity; i++)
                {
                    tmp = value[i].ToString("F6", CultureInfo.InvariantCulture);
                    kanalCmd += tmp + "\t";
                }
                antw = HandelComandeSet(LoggerComand[3], kanalCmd);
                ichannelkalib = value;
            }
        }

        public double iAkkuLevel = 0.0;
        public int iLanguage = 0;
        public int iMeasQuantity = 0;
        public int iStorrageQuantity = 100;
        public bool b_DeleteOldMeas
        {
            get { return b_deleteoldmeas; }
            set 
            {
                // The flag is sent as "1" or "0", and the cached value is set afterwards, whatever
                // the reply.
                antw = HandelComandeSet(LoggerComand[11], value ? "1" : "0");
                b_deleteoldmeas = value;
            }
        }
        private bool b_deleteoldmeas ;

        public string[] iChannelNames = new String[4];
        public double[] iChannelMeasRange = new Double[4];

        public enum DT { PRO, BASE }
        public DT i_DeviceTyp = DT.PRO;

        private string commandset = "";
        /// <summary>
        /// Read-once: returns the last command and reply as "command;reply" and empties it.
        /// </summary>
        public string CommandSet { get { string cs = commandset; commandset = ""; return cs; } }

        public event EventHandler<ComandEventArgs> ComandEvent;
        public event EventHandler<ReportEventArgs> ReportEvent;
        public event EventHandler<WaitEventArgs> WaitEvent;
        // methods--------------------------------------
        public bool Connect()
        {
            // Without a port name, nothing is opened.
            if (comports.Length == 0)
            {
                return false;
            }
            try
            {
                mSerialPortLogger.PortName = comports;
                // The port is set to 115200 baud, 8 data bits and no parity.
                mSerialPortLogger.BaudRate = 115200;
                mSerialPortLogger.DataBits = 8;
                mSerialPortLogger.Parity = Parity.None;
                mSerialPortLogger.WriteBufferSize = 6000;

                try
                {
                    if (mSerialPortLogger.IsOpen) { mSerialPortLogger.Close(); }
                    mSerialPortLogger.Open();
                   

                    // The handler must be attached before testComPort, because the handshake's
                    // replies arrive only through it.
                    initDataReceived();

                    // The info query acts as the handshake: a parse failure or exception leaves it
                    // false, and the port is closed again.
                    if (testComPort() == true)
                    {
                        return true;
                    }
                    else
                    {
                        disconnect();
                        return false;
                    }

                }
                catch (System.SystemException)
                {
                    return false;
                }
            }
            catch 
            {
                return false;
            }
        }
        public void disconnect()
        {
            // Spins until any running text-mode receive handler has finished, so it is not cut off
            // mid-read.
            do
            {
            } while (dataResive == true);
            try
            {
                mSerialPortLogger.Close();
            }
            catch
            {
            }
        }

        string HandelComandeSet(String command, String value)
        {
            if (isComConnect == false)
            {
                reportEventArgs.isError = true;
                reportEventArgs.Report = "not connected";
                OnRaiseReportEvent(reportEventArgs);
                return "";
            }
            commandset = "";
            // An empty value gives "cmd!\r\n". Otherwise the form is "cmd:\tvalue\t\r\n"; for
            // example, SetSPS with "1000" becomes "SetSPS:\t1000\t\r\n".
            if (value.Length == 0)
            {
                command += "!\r\n";
            }
            else
            {
                command += ":" + '\t' + value + '\t' + "\r\n";
            }
            // Cleared before writing so that the reply holds only what arrives after this command.
            aktuelleAntwort = "";
            mSerialPortLogger.Write(command);
           

            comandEventArgs.AoF = 0;
            comandEventArgs.Befehl = command;
            OnRaiseCustomEvent(comandEventArgs);
       
            // The fixed 200 ms pause gives the device time to answer. After it, the loop waits
            // only while a handler call is running, so a reply that arrives later is not seen.
            Task.Delay(200).Wait();
            do
            {
            } while (dataResive == true);

            comandEventArgs.AoF = 1;
            comandEventArgs.Befehl = aktuelleAntwort;
            OnRaiseCustomEvent(comandEventArgs);

            
            string r;
            // Reading and clearing under the lock keeps the handler from appending between the two
            // steps.
            lock (antwortLock) { r = aktuelleAntwort; aktuelleAntwort = ""; }

            commandset += command + ";";
            commandset += r;
            
            return r;

        }

        string HandelComandeGet(int commandNum)
        {
            if (isComConnect == false)
            {
                reportEventArgs.isError = true;
                reportEventArgs.Report = "not connected";
                OnRaiseReportEvent(reportEventArgs);
                return "";
            }
            string r = "";
            commandset = "";
            String command;
            try
            {
                command = LoggerComand[commandNum];
            }
            catch
            {
                reportEventArgs.isError = true;
                reportEventArgs.Report = "Befehl nicht eindeutig";
                OnRaiseReportEvent(reportEventArgs);
                return "";
            }
            // "?" marks a query: the stored command name plus "?\r\n".
            command += "?\r\n";
            aktuelleAntwort = "";
            mSerialPortLogger.Write(command);
            comandEventArgs.AoF = 0;
            comandEventArgs.Befehl = command;
            OnRaiseCustomEvent(comandEventArgs);
            Task.Delay(200).Wait();
            do
            {
            } while (dataResive == true);

            lock (antwortLock) { r = aktuelleAntwort; aktuelleAntwort = ""; }
            comandEventArgs.AoF = 1;
            comandEventArgs.Befehl = r;
            OnRaiseCustomEvent(comandEventArgs);

            commandset += command + ";";
            commandset += r;

            return r;
        }
        /// <summary>
        /// Sends a caller-built line as-is, so the caller must supply its own line ending.
        /// </summary>
        string HandelComandeGet(String command)
        {
            if (isComConnect == false)
            {
                reportEventArgs.isError = true;
                reportEventArgs.Report = "not connected";
                OnRaiseReportEvent(reportEventArgs);
                return "";
            }
            string r = "";
            commandset = "";
            aktuelleAntwort = "";
            if (mSerialPortLogger.IsOpen)
            {
                mSerialPortLogger.Write(command);
            }
            comandEventArgs.AoF = 0;
            comandEventArgs.Befehl = command;
            OnRaiseCustomEvent(comandEventArgs);
            Task.Delay(200).Wait();
            do
            {
            } while (dataResive == true);
            lock (antwortLock) { r = aktuelleAntwort; aktuelleAntwort = ""; }
            comandEventArgs.AoF = 1;
            comandEventArgs.Befehl = r;
            OnRaiseCustomEvent(comandEventArgs);

            commandset += command + ";";
            commandset += r;

            return r;
        }

        public bool commandInfos()
        {
            antw = HandelComandeGet(0);
            substr = antw.Split('\t');
            // The first answer must split into at least 10 tab-separated fields before anything is
            // stored.
            if (substr.Length < 10) { return false; }

            iSerialNr = substr[0];
            iFirmware = substr[1];
            // Drops the first character and turns dots into zeros; for example, "V1.6.6" gives
            // "10606". If parsing fails, FirmwareNumber is 0.
            int.TryParse(iFirmware.Remove(0,1).Replace('.', '0'), out FirmwareNumber);
            iType = substr[2];
            iSampleRate = Convert.ToInt32(substr[3]);
            iMeasQuantity = Convert.ToInt32(substr[4]);
            iAkkuLevel = Convert.ToDouble(substr[5].Replace('%', ' ').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            iChannelQuantity = Convert.ToInt32(substr[6]);
            // The calibration array is resized to the reported channel count and filled from the
            // second query below.
            ichannelkalib = new double[iChannelQuantity];
            iLanguage = Convert.ToInt32(substr[9]);
            iStorrageQuantity = Convert.ToInt32(substr[10].Replace('%', ' '));
            iThreshold = Convert.ToDouble(substr[11].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            if (FirmwareNumber >= 10606)
            {
                b_deleteoldmeas = substr[13] != "0";
            }
            else
            {
                b_deleteoldmeas = false;
            }

            if (FirmwareNumber >= 10700)
            {
                // With BASE = 1 and PRO = 0, a field of 0 gives 1 ^ 1 = PRO, and any other value
                // gives 1 ^ 0 = BASE.
                i_DeviceTyp = DT.BASE ^ (Convert.ToInt32(substr[15]) == 0 ? DT.BASE : DT.PRO);
            }
            else
            {
                i_DeviceTyp = DT.PRO;
            }

            antw = HandelComandeGet(1);
            substr = antw.Split('\t');
            if (substr.Length < 3) { return false; }
            int counter = 0;
            // The channel answer holds name, range and raw calibration for each channel in turn.
            // The calibration is scaled by range / 2^23 to volts-per-count style factors.
            for (int i = 0; i < iChannelQuantity; i++)
            {
                iChannelNames[i] = substr[counter++];
                iChannelMeasRange[i] = Convert.ToDouble(substr[counter++]);
                ichannelkalib[i] = Convert.ToDouble(substr[counter], System.Globalization.CultureInfo.InvariantCulture);
                ichannelkalib[i] *= (iChannelMeasRange[i] / Math.Pow(2, 23));
                counter++;
            }

            DateTime timeNow = System.DateTime.Now;
            // The time string already ends in "\r\n", and HandelComandeSet appends "\t\r\n" after
            // it. At 09:05:03 the line is "SetUhrzeit:\t09\t05\t03\r\n\t\r\n".
            string time = timeNow.Hour.ToString("00") + '\t' + timeNow.Minute.ToString("00") + '\t' + timeNow.Second.ToString("00") + "\r\n";
            antw = HandelComandeSet(LoggerComand[6], time);
            // Sets the date in the same way, as day, month and four-digit year.
            time = timeNow.Day.ToString("00") + '\t' + timeNow.Month.ToString("00") + '\t' + timeNow.Year.ToString("0000") + '\t' + "\r\n";
            antw = HandelComandeSet(LoggerComand[9], time);
            return true;
        }

        private bool testComPort()
        {
            try
            {
                // Any exception during parsing counts as a failed handshake.
                return commandInfos();
            }
            catch
            {
                return false;
            }
        }

        private void initDataReceived()
        {
            // Attached once, however often the same port object is connected again.
            mSerialPortLogger.DataReceived -= new SerialDataReceivedEventHandler(mSerialPortLEDControl_DataReceived);
            mSerialPortLogger.DataReceived += new SerialDataReceivedEventHandler(mSerialPortLEDControl_DataReceived);
            // Mono never raises DataReceived. There the open port is polled, and the same handler
            // is called whenever bytes wait, until this opening of the port is closed.
            if (Type.GetType("Mono.Runtime") != null)
            {
                SerialPort port = mSerialPortLogger;
                // Each opening gets a new number. A polling thread from an earlier opening sees
                // that the number no longer matches and ends.
                int opening = ++portOpenings;
                new System.Threading.Thread(() =>
                {
                    while (port.IsOpen && opening == portOpenings)
                    {
                        try
                        {
                            if (port.BytesToRead > 0)
                                mSerialPortLEDControl_DataReceived(port, null);
                            else
                                System.Threading.Thread.Sleep(1);
                        }
                        catch (System.IO.IOException)
                        {
                            // The device is gone. As on Windows, its port closes with it.
                            port.Close();
                        }
                        catch (InvalidOperationException)
                        {
                            // The port was closed meanwhile.
                        }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Counts the port openings on Mono; the polling thread compares it with the number it was
        /// started with.
        /// </summary>
        private int portOpenings = 0;
        public void ComRefrech()
        {
            // A fresh SerialPort object replaces the old one. Connect then sets it up and attaches
            // the handler to it again.
            mSerialPortLogger.Close();
            mSerialPortLogger = new SerialPort();
            Connect();
        }

        string aktuelleAntwort = "";
        private readonly object antwortLock = new object();

        void mSerialPortLEDControl_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Bulk mode: each call reads at most 6000 bytes, and never past the end of
            // answerBuffer, at the current offset.
            if (b_getCOMByte)
            {
                if (mSerialPortLogger.IsOpen)
                {
                    l_counterForMeasData += mSerialPortLogger.Read(answerBuffer, (int)l_counterForMeasData, Math.Min(6000, answerBuffer.Length - (int)l_counterForMeasData));
                }
                dataResive2 = true;
                return;
            }

            dataResive = true;
            try
            {
                int dataLength = 0;
                byte[] data = new byte[6000];
                if (!mSerialPortLogger.IsOpen) { return; }
                dataLength = mSerialPortLogger.BytesToRead;
                // Takes all bytes that are waiting at this moment; they are decoded as ASCII and
                // appended to the pending reply.
                int nbytes = mSerialPortLogger.Read(data, 0, dataLength);

                lock (antwortLock)
                    aktuelleAntwort += System.Text.Encoding.ASCII.GetString(data, 0, nbytes);
            }
            finally
            {
                // Cleared on every way out, also when the port is closed meanwhile, so that no
                // command or disconnect waits for ever.
                dataResive = false;
            }

        }

        public bool EraseMeas()
        {
            noError = true;
            // An empty value sends "EraseFlash!".
            antw = HandelComandeSet(LoggerComand[8], "");
            System.Threading.Thread.Sleep(200);
            // AoF 2 marks a status message rather than a sent command (0) or a reply (1).
            comandEventArgs.AoF = 2;
            comandEventArgs.Befehl = "Logger wurde gelöscht";
            OnRaiseCustomEvent(comandEventArgs);

            aktuelleAntwort = "";
            // The local count of measurements is reset without asking the device.
            iMeasQuantity = 0;

            return noError;
        }

        void getMeasResult(int number)
        {
            // 8,640,000 / 3 = 2,880,000 sample slots, the size of Measerg before it is trimmed.
            long byteCount = answerBuffer.Length / 3;
            bool waitForResult = true;
            string command = LoggerComand[7];
            // The measurement number is always sent with two digits; for example, 7 becomes
            // "TransfMeas:07\r\n".
            command += ":" + number.ToString("00") + "\r\n";
            aktuelleAntwort = "";
            // The buffer and the offset are reset before the handler is switched to bulk mode, so
            // the first chunk lands at index 0.
            Array.Clear(answerBuffer, 0, answerBuffer.Length);
            b_getCOMByte = true;
            l_counterForMeasData = 0;
            mSerialPortLogger.Write(command);
            comandEventArgs.AoF = 0;
            comandEventArgs.Befehl = command;
            OnRaiseCustomEvent(comandEventArgs);
          
            Measerg = new double[byteCount];
            Stopwatch watch = new Stopwatch();
            watch.Reset();
            watch.Start();

            // Every chunk restarts the stopwatch, so the loop ends 5 s after the last chunk, or 5
            // s after sending if nothing arrives.
            while (waitForResult)
            {
                if (dataResive2)
                {
                    dataResive2 = false;
                    watch.Reset();
                    watch.Start();
                   
                }

                if ((!dataResive2) && watch.ElapsedMilliseconds > 5000)
                {
                    watch.Stop();
                    waitForResult = false;
                }

            }
            // Back to text mode, so that the checksum query's reply goes to aktuelleAntwort.
            b_getCOMByte = false;
        }

        public bool LoadMeasDataFromDevice(int number)
        {           
            noError = true;
            string comand = "";
            
            string r = "";
            long byteCount = answerBuffer.Length / 3;
            long realCount = 0;
            int ch = 0;
            int counter = 0;
            int tmpVal;
            long cs;

            #region rednewval
            if (isComConnect == false)
            {
                reportEventArgs.isError = true;
                reportEventArgs.Report = "not connected";
                OnRaiseReportEvent(reportEventArgs);
                return false;
            }

            // Builds the header query for one measurement, for example "InfoMess:03\r\n". It is
            // sent twice, and only the second reply is parsed.
            comand = LoggerComand[2] + number.ToString("00") + "\r\n";
           
            r = HandelComandeGet(comand);
            r = HandelComandeGet(comand);
            
            if (r.Contains("NACK"))
            {
                return false;
            }

            substr = r.Split('\t');

            // The first field is an index into SPS, not a rate; anything outside 0..7 or not
            // numeric stops the load.
            if (!int.TryParse(substr[counter++],out tmpVal) || tmpVal > SPS.Length - 1 || tmpVal < 0)
            {
                return false;
            }
            aktMeasSPS = SPS[tmpVal];
            // Pulse width and dose come as one value per channel, in channel order, with commas
            // turned into dots.
            for (int i = 0; i < iChannelQuantity; i++)
            {
                 aktMeasPW[i] = Convert.ToDouble(substr[counter++].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            for (int i = 0; i < iChannelQuantity; i++)
            {
                aktMeasDose[i] = Convert.ToDouble(substr[counter++].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }

            aktMeasPageEnd = Convert.ToInt32(substr[counter++]);
            #endregion

            #region read Date Time
            // Time fields run hour, minute, second, day, month, year. If any is missing or the
            // date is invalid, a fixed fallback date is used and a status message is shown.
            try
            {
                int hour = Convert.ToInt32(substr[counter++]);
                int minute = Convert.ToInt32(substr[counter++]);
                int second = Convert.ToInt32(substr[counter++]);
                int day = Convert.ToInt32(substr[counter++]);
                int month = Convert.ToInt32(substr[counter++]);
                int year = Convert.ToInt32(substr[counter++]);
                aktMeasDate = new DateTime(year, month, day, hour, minute, second);
                // Only firmware numbers from 102 on send a threshold field.
                if (FirmwareNumber >= 102)
                {
                    threshold = Convert.ToDouble(substr[counter++].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    threshold = 0.0;
                }
            }
            catch
            {
                aktMeasDate = new DateTime(2020, 1, 1, 0, 0, 0);

                SGlobals._statusLabelBottom.StatusStripText = (Language.getError(13) + number);
                threshold = 0.0;
            }
            #endregion

            getMeasResult(number);
            // Three bytes per sample; leftover bytes of an incomplete sample are dropped.
            realCount = l_counterForMeasData / 3; ;

            // Below firmware 102, samples are plain 24-bit values; from 102 on, the low 3 bits
            // carry a gain index. The version is read through SGlobals._steuerungDatenlogger.
            if (SGlobals._steuerungDatenlogger.FirmwareNumber < 102)
            {
                // All 2,880,000 slots are converted, and the array is trimmed to the samples
                // received afterwards.
                for (long i = 0; i < byteCount; i++)
                {                  
                    convertRawDataOld(ref ch, i);
                }
            }
            else
            {
                for (long i = 0; i < byteCount; i++)
                {
                   
                    Measerg[i] = convertRawData(ref ch, i);
                }
            }

            if (realCount <= 0)
            {
                // With no data, the result is three zero values and zero duration.
                Measerg = new double[3];
                aktMeasSeconds = 0;
            }
            else
            {
                Array.Resize(ref Measerg, (int)realCount);
                // Samples are interleaved across channels. For example, 8000 samples on 4 channels
                // at 1000 SPS give 2 s.
                aktMeasSeconds = (double)realCount / (double)this.iChannelQuantity / aktMeasSPS;
            }
            i_checkSumm = getCheckSum(realCount * 3);

            if (SGlobals._steuerungDatenlogger.FirmwareNumber > 10601)
            {
                // This query is also sent twice, and the second reply is used. It is expected as
                // "checksum bytecount" separated by a space.
                string tmpCheckSum = HandelComandeGet("GetCheckSumme:" + "\r\n");
                tmpCheckSum = HandelComandeGet("GetCheckSumme:" + "\r\n");

                long devicCS = 0;
                cs = 0;

                if (tmpCheckSum != string.Empty)
                {
                    devicCS = Convert.ToInt64(tmpCheckSum.Split(' ')[0]);
                    cs = Convert.ToInt64(tmpCheckSum.Split(' ')[1]);
                }

                // The byte count reported by the device must match the bytes received, and then
                // the checksums must match.
                if (cs != realCount * 3) { return false; }

                if (devicCS != i_checkSumm)
                {
                    return false;
                }
            }

            // Clears the buffer only on success; the next download clears it again at its start
            // anyway.
            Array.Clear(answerBuffer, 0, answerBuffer.Length);
            l_counterForMeasData = 0;
            return true;
        }

        /// <summary>
        /// Busy-waits for the given milliseconds, keeping the calling thread running the whole
        /// time.
        /// </summary>
        static void waitWhile(int ms)
        {
            bool ok = true;
            Stopwatch watch = new Stopwatch();
            watch.Reset();
            watch.Start();
            while (ok)
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    watch.Stop();
                    ok = false;
                }
            }
        }
  
        public int testcounter = 0;

        /// <summary>
        /// Sums the first l bytes modulo 255. For example, bytes 200 and 100 give (200 + 100) % 255
        /// = 45.
        /// </summary>
        private int getCheckSum(long l)
        {
            long tmp = 0;
            for (int i = 0; i < l; i++)
            {
                tmp = (tmp + answerBuffer[i]) % 255;
            }
            return (int)tmp;
        }

        /// <summary>
        /// Big-endian 24-bit sample, sign-extended. It is scaled by its channel's calibration and
        /// written straight into Measerg[i], and ch advances cyclically through the channels.
        /// </summary>
        private long convertRawDataOld(ref int ch, long i)
        {
            long tmp = 0;
            tmp = answerBuffer[i * 3];
            tmp = (tmp << 8) | answerBuffer[i * 3 + 1];
            tmp = (tmp << 8) | answerBuffer[i * 3 + 2];
            // For example, 0x800000 = 8388608 becomes 8388608 - 16777216 = -8388608.
            if (tmp >= Math.Pow(2, 23)) { tmp -= (long)Math.Pow(2, 24); }
            double value = Math.Round(tmp * ichannelkalib[ch++], 5);
            Measerg[i] = value;
            if (ch >= this.iChannelQuantity) { ch = 0; }
            return tmp;
        }

        private double convertRawData(ref int ch, long inx)
        {
            long raw = answerBuffer[inx * 3];
            raw = (raw << 8) | answerBuffer[inx * 3 + 1];
            // The low 3 bits of the third byte select the gain factor and are zeroed out of the
            // value. For example, bytes 00 01 05 give gain index 5 (1/32) and raw 0x000100 = 256.
            long gain = answerBuffer[inx * 3 + 2];
            long gainfaktor = (7 & gain) | 0;
            gain &= ~7;
            raw = (raw << 8) | gain;
            // This is a 24-bit two's-complement sign fix. 0xFFFFFF becomes 16777215 - 16777216 =
            // -1, and 2^23 becomes the most negative value, -2^23.
            if (raw >= Math.Pow(2, 23)) { raw -= (long)Math.Pow(2, 24); }
            // The channel index advances with each sample and wraps at iChannelQuantity, which
            // matches the interleaved order.
            double value = Math.Round(raw * ichannelkalib[ch++] * factore_Gain[gainfaktor], 5);
            if (ch >= this.iChannelQuantity) { ch = 0; }
            return value;
        }

        // event callers--------------------------------
        protected virtual void OnRaiseCustomEvent(ComandEventArgs e)
        {
            // Copying the delegate first means that a handler removed on another thread between
            // the check and the call cannot leave a null call.
            EventHandler<ComandEventArgs> handleComandEvent = ComandEvent;
            if (handleComandEvent != null)
            {
                handleComandEvent(this, e);
            }
        }
        protected virtual void OnRaiseReportEvent(ReportEventArgs e)
        {
            // Handlers run at once on the calling thread, often the thread that sent the command.
            EventHandler<ReportEventArgs> handleReportEvent = ReportEvent;
            if (handleReportEvent != null)
            {
                handleReportEvent(this, e);
            }
        }

        protected virtual void OnRaiseWaitEvent(WaitEventArgs e)
        {
            // Same pattern for the wait event. No method here raises it.
            EventHandler<WaitEventArgs> handleReportEvent = WaitEvent;
            if (handleReportEvent != null)
            {
                handleReportEvent(this, e);
            }
        }
    }
}

/*
 * Holds one recorded measurement and turns its sample arrays into chart series. The constructor
 * sizes the per-channel arrays and picks a default sum colour. Assigning Messdata adds one
 * FastLine series per channel and records each channel's Max and Min; assigning MessdataSumme then
 * appends the sum series and fills the extra last Max/Min slot. SPS must be set before either
 * setter runs, because it converts sample indexes into seconds on the X axis. changeLanguage
 * renames the last series in MeasSeries, so it relies on the sum series having been added last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Collections.Generic;

namespace Curelog_Viewer
{
    public class Messdat
    {
        private List<Color> CartColor;
        public List<System.Windows.Forms.DataVisualization.Charting.Series> MeasSeries;
        public Color SumColor;
        public int Messnummer;
        public int SPS;
        public double[] Peak = new double[4];
        public double[] Dose = new double[4];
        public int PageEnd;
        public DateTime StartTime;
        public double MeasSeconds;
        public int Measpoints;
        /// <summary>
        /// Max and Min get one slot per channel plus a final slot for the sum curve; the
        /// constructor replaces these arrays (and Peak and Dose), so the field-initializer sizes
        /// have no effect.
        /// </summary>
        public double[] Max;
        public double[] Min = new double[5];
        public bool isRefMeas;
        public bool Error;


        public Messdat(int messnummer, int Channels)
        {
            this.Messnummer = messnummer;
            MeasSeries = new List<System.Windows.Forms.DataVisualization.Charting.Series>(0);
            // Wraps the measurement number into SumColor's range by repeated subtraction, e.g.
            // with 12 colours measurement 13 uses index 1.
            int i = messnummer;
            while (i >= SGlobals.SumColor.Count)
                i = i - SGlobals.SumColor.Count;
            SumColor = SGlobals.SumColor[i];
            Peak = new double[Channels];
            Dose = new double[Channels];
            Max = new double[Channels + 1];
            Min = new double[Channels + 1];
        }

        public void changeLanguage()
        {
            // Only multi-channel data has a separate sum series. This renames the last series and,
            // for reference measurements, reselects SumColor from RefColor: index 0 while
            // _steuerungDatenlogger.isComConnect is true, otherwise the wrapped measurement
            // number. The existing series keeps its colour.
            if (SGlobals.NumberOfChannels > 1)
            {
                string name = "";
                if (isRefMeas)
                {
                    name = "RefM" + (Messnummer + 1) + " / " + Language.MeasSumm;
                    int indx = 0;
                    if (!SGlobals._steuerungDatenlogger.isComConnect)
                        indx = Messnummer;
                    while (indx >= SGlobals.RefColor.Count)
                        indx -= SGlobals.RefColor.Count;
                    SumColor = SumColor = SGlobals.RefColor[indx];
                }
                else
                {
                    name = "M" + (Messnummer + 1) + " / " + Language.MeasSumm;
                }
                MeasSeries[MeasSeries.Count - 1].Name = name;
            }

        }
        public double[][] Messdata
        {
            set
            {
                Measpoints = value[0].Length;
                Color clr = new Color();
                Series srs;
                double X = 0;
                string name = "";
                for (int j = 0; j < value.Length; j++)
                {
                    // LINQ Max and Min throw on an empty channel array; index j must also exist in
                    // Max, Min and chNames.
                    Max[j] = value[j].Max();
                    Min[j] = value[j].Min();
                    if (isRefMeas)
                    {
                        name = "RefM" + (Messnummer + 1) + " / " + SGlobals.chNames[j];
                    }
                    else
                    {
                        name = "M" + (Messnummer + 1) + " / " + SGlobals.chNames[j];
                    }
                    // With one channel the curve uses SumColor, which is a RefColor entry for
                    // reference measurements. With several channels, channel j takes its own
                    // palette from CHColor, which holds four, and the measurement number is
                    // wrapped into that palette's length.
                    if (SGlobals.NumberOfChannels <= 1)
                    {
                        if (isRefMeas)
                        {
                            int indx = 0;
                            if (!SGlobals._steuerungDatenlogger.isComConnect)
                                indx = Messnummer;
                            while (indx >= SGlobals.RefColor.Count)
                                indx-= SGlobals.RefColor.Count;
                            SumColor = SumColor = SGlobals.RefColor[indx];
                        }
                        clr = SumColor;
                    }
                    else
                    {
                        int indx = Messnummer;
                        while (indx >= SGlobals.CHColor[j].Count)
                            indx -= SGlobals.CHColor[j].Count;
                        clr = SGlobals.CHColor[j][indx];
                    }
                    srs = new Series()
                    {
                        Name = name,
                        Color = clr,
                        BorderWidth = 2,
                        IsVisibleInLegend = true,
                        IsXValueIndexed = false,
                        ChartType = SeriesChartType.FastLine,
                        MarkerStep = 5,
                        Tag = 0

                    };
                    // X is the time in seconds, i / SPS computed in double, so at SPS 100 sample
                    // 250 sits at 2.5. The loop runs to channel 0's length; the guard drops
                    // indexes beyond a shorter channel, and a longer channel is cut to channel 0's
                    // length.
                    for (int i = 0; i < value[0].Length; i++)
                    {
                        X = (double)((double)i / (double)SPS);
                        if (i < value[j].Length) srs.Points.AddXY(X, value[j][i]);

                    }

                    this.MeasSeries.Add(srs);
                }
            }
        }
        public double[] MessdataSumme
        {
            set
            {
                Color clr;
                Series srs;
                double X = 0;
                string name = "";

                // The sum's extremes go into the final slot shared by Max and Min, which both have
                // Channels + 1 entries; reference sums are always drawn DarkGreen, overriding
                // SumColor.
                Max[Max.Length - 1] = value.Max();
                Min[Max.Length - 1] = value.Min();
                if (isRefMeas)
                {
                    name = "RefM" + (Messnummer + 1) + " / " + Language.MeasSumm;
                    SumColor = Color.DarkGreen;
                }
                else
                {
                    name = "M" + (Messnummer + 1) + " / " + Language.MeasSumm;
                }
                clr = SumColor;
                srs = new Series()
                {
                    Name = name,
                    Color = clr,
                    BorderWidth = 2,
                    IsVisibleInLegend = true,
                    IsXValueIndexed = false,
                    ChartType = SeriesChartType.FastLine
                };

                for (int i = 0; i < value.Length; i++)
                {
                    X = (double)i / SPS;
                    if (i < value.Length) srs.Points.AddXY(X, value[i]);
                }

                // Appended after the channel series, this is the series that changeLanguage
                // renames.
                MeasSeries.Add(srs);
            }
        }
    }
}

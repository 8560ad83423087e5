using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace Curelog_Viewer
{
    /// <summary>
    /// Offsetfunktionen
    /// </summary>
    class OffsetFunktions
    {

        /// <summary>
        /// Raised after the list methods setOffsetMiddle and deleteOffset change positions; the
        /// per-series methods never raise it.
        /// </summary>
        public Action newOffset;



        /// <summary>
        /// Inkrementiere X-Werte einer Datenreihe um offset;
        /// </summary>
        /// <param name="offset"> Offset(Verschiebung) </param>
        /// <param name="s"> Datenreihe </param>
        public void setOffset(double offset, Series s)
        {
            // Undoing the stored shift first makes offsets absolute, not cumulative: setting 2
            // then 3 leaves points shifted by 3, not 5.
            deleteOffset(s);
            foreach (DataPoint i in s.Points)
            {
                i.XValue += offset;               
            }
            // The series Tag holds the current shift so deleteOffset can subtract it again.
            s.Tag = offset;
        }

        public void setOffset(double offset, List<Series> ls)
        {

            foreach (Series s in ls)
            {
                 setOffset(offset, s);
            }
        }
        public void setOffsetMiddle(List<Series> ls, double mid)
        {
            double offset = 0;
            if (ls.Count <= 0 || ls[ls.Count - 1].Points.Count <= 0)
                return;
            // Every curve is aligned on the X position of the highest Y point of the last series;
            // with no points, it has no maximum, and nothing is shifted.
            DataPoint maxLast = new DataPoint(ls[ls.Count - 1].Points.FindMaxByValue("Y").XValue, ls[ls.Count - 1].Points.FindMaxByValue("Y").YValues);

            foreach (Series s in ls)
            {
                if (s.Points.Count > 0)
                {
                    // The peak's X holds the stored shift, which setOffset takes off first.
                    offset = mid - (maxLast.XValue - Convert.ToDouble(ls[ls.Count - 1].Tag));
                    // One decimal place: mid 10 and peak at 7.46 give an offset of 2.5.
                    offset = Math.Round(offset,1);
                    setOffset(offset, s);
                }
            }
            if(newOffset != null)
                newOffset.Invoke();
        }

        public void deleteOffset(List<Series> ls)
        {
            foreach (Series ds in ls)
            {
                if (ds.Points.Count > 0)
                {
                    foreach (DataPoint i in ds.Points)
                    {
                        i.XValue -= Convert.ToDouble(ds.Tag);
                    }
                    ds.Tag = 0;
                }
            }

            if (newOffset != null)
                newOffset.Invoke();
        }

        public void deleteOffset(Series s)
        {
            
            // Empty series keep their Tag, so a stored shift survives until points exist.
            if (s.Points.Count <= 0)
                return;
            double offset = Convert.ToDouble(s.Tag);
            foreach (DataPoint i in s.Points)
            {
                i.XValue -= offset;
            }

            s.Tag = 0;
        }
    }
}

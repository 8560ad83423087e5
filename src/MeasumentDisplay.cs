 /*
  * Shows measurement series in a zoomable chart, with a grid of peak value and integrated dose per
  * channel and for the sum, and buttons that change offsets on the selected measurements. After
  * construction, the owner calls SetTabControlTabs and set, so that tabs and grid rows exist
  * before series arrive through setSerietuChart. Each zoom, axis dialog or zoom reset ends in
  * setDoseMaxfromGraf, which recomputes the grid from the visible X range. The axis Tag fields
  * hold per-axis auto flags as bool[] {min, max}; Axis_ChangeAxisEvent writes them and
  * setChartMinMaxX/Y read them. The offset buttons work on the shared SGlobals._messdat entries
  * listed in SGlobals.mesIndexe and then call the owner back through triggernewOffsetinTabel.
  */
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Threading.Tasks;
 using System.Windows.Forms;
 using System.Windows.Forms.DataVisualization.Charting;
 using System.Resources;
 using System.Drawing;
 using System.Globalization;
 
 namespace Curelog_Viewer
 {
     public partial class MeasumentDisplay : UserControl
     {
         /// <summary>
         /// Starts at the current user's desktop folder.
         /// </summary>
         private string savePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
         public int Index;
         /// <summary>
         /// Invoked after every offset change (set, delete, middle), so the owner must assign it
         /// before any offset button is clicked.
         /// </summary>
         public Action triggernewOffsetinTabel;
 
         private OffsetFunktions _offsetFunktions = new OffsetFunktions();
         /// <summary>
         /// A new dialog is built on each axis button click and disposed when it closes.
         /// </summary>
         private AxisSettings _axisSettings;

         public MeasumentDisplay(int index)
         {
             // Zoom and cursor are switched on first, then overridden below by the two checkboxes,
             // which the designer starts checked, so both axes begin zoomable.
             InitializeComponent();
             Index = index;
             // SelectedTab is tP_All at this point, so the chart stays on the sum tab.
             tabControl1.SelectedTab.Controls.Add(chart1);
             tabControl1.Dock = DockStyle.Fill;
             chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
             chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
             chart1.ChartAreas[0].CursorX.Interval = 0.1;
             chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
             chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
             chart1.ChartAreas[0].AxisX.ScrollBar.Enabled = false;
             chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 0.1;
             chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 0.1;
             chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
             chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
             chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
             chart1.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = true;
             chart1.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
             chart1.ChartAreas[0].CursorY.Interval = 0.1;
             
             // Kept in step with cB_Zoom_Changed so the checkboxes are the only source of the zoom
             // state.
             chart1.ChartAreas[0].CursorX.IsUserEnabled = cB_XAchse.Checked;
             chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = cB_XAchse.Checked;
             chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = cB_XAchse.Checked;
             chart1.ChartAreas[0].CursorY.IsUserEnabled = cB_YAchse.Checked;
             chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = cB_YAchse.Checked;
             chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = cB_YAchse.Checked;
         }

         /// <summary>
         /// Builds one tab per channel after the sum tab, each tagged with its channel index, so
         /// tab order is sum first and then channels 0..N-1; changeLanguage depends on that order.
         /// </summary>
         public void SetTabControlTabs()
         {
             // The sum tab's Tag is the sum series' index.
             tP_All.Tag = SGlobals.NumberOfChannels;
             // Channel names come from the data logger control, not from SGlobals.chNames.
             for(int channelCounter = 0; channelCounter < SGlobals.NumberOfChannels; channelCounter++)
             {
                 tabControl1.TabPages.Add(SGlobals._steuerungDatenlogger.iChannelNames[channelCounter]);
                 tabControl1.TabPages[tabControl1.TabPages.Count - 1].Tag = channelCounter;
             }
             if(SGlobals.NumberOfChannels <= 1)
             {
                 // Selected first, so the chart moves to the channel's tab on Mono as well.
                 tabControl1.SelectedIndex = 1;
                 tabControl1.TabPages.Remove(tP_All);
             }
         }

         /// <summary>
         /// Zero tells setChartMinMaxX to take the X maximum from the series data.
         /// </summary>
         public void setAchsisRangeAuto()
         {
             setChartMinMaxX(0);
         }
         /// <summary>
         /// A true argument enables the controls and shows the grid; false locks them and hides the
         /// grid.
         /// </summary>
         public void LockGui(bool enable)
         {
             gB_Axis.Enabled = enable;
             gB_Info.Enabled = enable;
             gB_Offset.Enabled = enable;
             b_offsetDelete.Enabled = enable;
             b_offsetMax.Enabled = enable;
             b_offsetSet.Enabled = enable;
             nUD_Offset.Enabled = enable;
             dGV_DoseMax.Visible = enable;
         }

         public void ClearAll()
         {
             chart1.Series.Clear();
         }

         public void ClearTabs()
         {
             try
             {
                 // True here means tP_All is absent; the loop clears it once the sum tab is found.
                 bool found = true;
                 for (int i = 0; i < tabControl1.TabPages.Count; i++)
                 {
                     if (tabControl1.TabPages[i] == tP_All)
                     {
                         found = false;
                     }
                 }
                 if (found)
                 {
                     tabControl1.TabPages.Add(tP_All);
                 }
                 // Walks backwards so that removing a page doesn't shift pages still to be
                 // visited; only tP_All is left.
                 for (int i = tabControl1.TabPages.Count - 1; i >= 0; i--)
                 {
                     if (tabControl1.TabPages[i] != tP_All)
                     {
                         tabControl1.TabPages.Remove(tabControl1.TabPages[i]);
                     }
                 }
             }
             catch { }
         }

         /// <summary>
         /// Row layout must match setDoseMaxfromGraf: with more than one channel, row 0 is the sum
         /// and row k+1 is channel k; with one channel there is one row.
         /// </summary>
         public void set(string[] channelnames)
         {
             dGV_DoseMax.Rows.Clear();
             if (SGlobals.NumberOfChannels > 1)
             {
                 dGV_DoseMax.Rows.Add(new string[] { "-", "-" });
                 dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = Language.MeasSumm;
                 
                 foreach(string channel in channelnames)
                 {
                     dGV_DoseMax.Rows.Add(new string[] { "-", "-" });
                     dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = channel;
                 }
             }
             else
             {
                 dGV_DoseMax.Rows.Add(new string[] { "-", "-" });
                 dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = channelnames[0];
             }
         }

         /// <summary>
         /// Sets the X range within the auto flags in AxisX.Tag: flag 1 lets Xmax set the maximum,
         /// flag 0 resets the minimum to 0, and a missing Tag counts as both auto.
         /// </summary>
         public void setChartMinMaxX(double Xmax)
         {
             bool[] tags = null;
             try
             {
                 tags = chart1.ChartAreas[0].AxisX.Tag as bool[];
             }
             catch { }
             if (tags == null)
             {
                 tags = new bool[] { true, true };
             }
             if (tags[1])
             {
                 // With Xmax 0 the maximum becomes the largest X of each series' last point, e.g.
                 // series ending at 12.5 s and 30.2 s give 30.2 and an interval of 10; series are
                 // taken to be in time order.
                 if (Xmax == 0)
                 {
                     foreach (Series serie in chart1.Series)
                     {
                         if (serie.Points.Count > 0)
                         {
                             DataPoint point = serie.Points[serie.Points.Count - 1];
                             if (point != null && point.XValue > Xmax)
                             {
                                 Xmax = point.XValue;
                             }
                         }
                     }
                 }
                 chart1.ChartAreas[0].AxisX.Maximum = Xmax;
             }
             if (tags[0])
             {
                 chart1.ChartAreas[0].AxisX.Minimum = 0;
             }
             // The interval follows the current maximum even when the maximum is user-fixed.
             chart1.ChartAreas[0].AxisX.Interval = getIntervall(chart1.ChartAreas[0].AxisX.Maximum);
         }
         /// <summary>
         /// Same Tag rules as setChartMinMaxX, for the Y axis.
         /// </summary>
         public void setChartMinMaxY(double Max)
         {
             bool[] tags = null;
             try
             {
                 tags = chart1.ChartAreas[0].AxisY.Tag as bool[];
             }
             catch { }
             if (tags == null)
             {
                 tags = new bool[] { true, true };
             }
             if (tags[1])
             {
                 // Adds 10 % plus 1 headroom, e.g. Max 85 gives 85 + 8.5 + 1 = 94.5, which
                 // Math.Round turns into 94 (round-half-to-even), with an interval of 10.
                 chart1.ChartAreas[0].AxisY.Maximum = Math.Round(Max + Max * 0.1 + 1);                
             }
             if (tags[0])
             {
                 chart1.ChartAreas[0].AxisY.Minimum = 0;
             }
             chart1.ChartAreas[0].AxisY.Interval = getIntervall(chart1.ChartAreas[0].AxisY.Maximum);
             chart1.Invalidate();
         }
         /// <summary>
         /// Picks a tick step by decade: above 20000 gives 10000, above 2000 gives 1000, above 200
         /// gives 100, above 20 gives 10, above 1 gives 1, otherwise 0.1; the bounds are exclusive,
         /// so exactly 20 gives 1.
         /// </summary>
         private double getIntervall(double max)
         {
             double re = 0.1;
             if (max > 20000)
             { re = 10000; }
             else if (max > 2000)
             { re = 1000; }
             else if (max > 200)
             { re = 100; }
             else if (max > 20)
             { re = 10; }
             else if (max > 1)
             { re = 1; }
             else { re = 0.1; }
             return re;
         }

         /// <summary>
         /// Adds a series, renaming it on a name clash; there are at most five tries before an
         /// error is reported on the status bar.
         /// </summary>
         public void setSerietuChart(Series newseries)
         {
             bool erfolg = false;
             for (int i = 0; i < 5; i++)
             {
                 if (chart1.Series.FindByName(newseries.Name) != null)
                 {
                     // Suffixes add up on the current name: "A" becomes "A [2]", then "A [2] [3]",
                     // and so on; the rename sticks even if adding fails.
                     newseries.Name = newseries.Name + " [" + (i + 2) + "]";
                 }
                 else
                 {
                     try
                     {
                         chart1.Series.Add(newseries);
                         erfolg = true;
                     }
                     catch { }
                     // Also leaves the loop after a failed Add, so erfolg stays false and the
                     // error is shown.
                     break;
                 }
             }
             if (!erfolg)
             {
                 SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(11) + " (" + newseries.Name + ")", true);
             }
         }

         private void b_offsetMax_Click(object sender, EventArgs e)
         {
             Cursor = Cursors.WaitCursor;
             // The middle point is half the X axis maximum, so it depends on the current axis
             // range, not on the data.
             double Halbezeit = chart1.ChartAreas[0].AxisX.Maximum / 2;
             if(SGlobals.mesIndexe == null)
             {
                 Cursor = Cursors.Default;
                 return;
             }
             for (int i = 0; i < SGlobals.mesIndexe.Length; i++)
             {
                 // Any existing offset is removed first, so the middle offset is computed from the
                 // raw series.
                 _offsetFunktions.deleteOffset(SGlobals._messdat[SGlobals.mesIndexe[i]].MeasSeries);
                 _offsetFunktions.setOffsetMiddle(SGlobals._messdat[SGlobals.mesIndexe[i]].MeasSeries, Halbezeit);
             }
             triggernewOffsetinTabel.Invoke();
             // Rescales X from the data because the offset may have changed the series.
             setAchsisRangeAuto();
             Cursor = Cursors.Default;
         }
 
         private void b_offsetSet_Click(object sender, EventArgs e)
         {
             double offset = 0;
             Cursor = Cursors.WaitCursor;
             // Reads the box text, not Value, and turns a decimal comma into a dot before parsing
             // as invariant, so "1,5" gives 1.5 under any culture.
             if (!Double.TryParse(nUD_Offset.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out offset))
             {
                SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(7), true);
                Cursor = Cursors.Default;
                return;
             }
             if (SGlobals.mesIndexe == null)
             {
                 Cursor = Cursors.Default;
                 return;
             }
             for (int i = 0; i < SGlobals.mesIndexe.Length; i++)
             {
                 _offsetFunktions.setOffset(offset, SGlobals._messdat[SGlobals.mesIndexe[i]].MeasSeries);
             }
             triggernewOffsetinTabel.Invoke();
             setAchsisRangeAuto();
             Cursor = Cursors.Default;
         }
 
         private void b_offsetDelete_Click(object sender, EventArgs e)
         {
             Cursor = Cursors.WaitCursor;
             if (SGlobals.mesIndexe == null)
             {
                 Cursor = Cursors.Default;
                 return;
             }
             for (int i = 0; i < SGlobals.mesIndexe.Length; i++)
             {
                 _offsetFunktions.deleteOffset(SGlobals._messdat[SGlobals.mesIndexe[i]].MeasSeries);
             }
             triggernewOffsetinTabel.Invoke();
             setAchsisRangeAuto();
             Cursor = Cursors.Default;
         }
 
         private void dGV_DoseMax_SelectionChanged(object sender, EventArgs e)
         {
 
         }
 
         #region GUI Formating
         /// <summary>
         /// Custom header painting; e.Handled stops the default drawing for the cells handled here.
         /// </summary>
         private void dGV_DoseMax_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
         {
             // Row header cells, including the top-left corner cell, are drawn without
             // ContentBackground; the last row also gets a dark bottom line.
             if (e.ColumnIndex < 0)
             {
                 Rectangle r = e.CellBounds;
                 e.Paint(r, DataGridViewPaintParts.Background);
                 e.Paint(r, DataGridViewPaintParts.Border);
                 e.Paint(r, DataGridViewPaintParts.ContentForeground);
                 e.Paint(r, DataGridViewPaintParts.ErrorIcon);
                 e.Paint(r, DataGridViewPaintParts.Focus);
                 e.Paint(r, DataGridViewPaintParts.SelectionBackground);
                 if (e.RowIndex == dGV_DoseMax.Rows.Count - 1)
                 {
                     e.Graphics.DrawLine(SystemPens.ControlDarkDark, e.CellBounds.X, e.CellBounds.Bottom - 1, e.CellBounds.Width, e.CellBounds.Bottom - 1);
                 }
                 e.Handled = true;
             }
             // The first column header gets a dark vertical line at its right edge.
             if (e.RowIndex < 0 && e.ColumnIndex == 0)
             {
                 Rectangle r = e.CellBounds;
                 e.Paint(r, DataGridViewPaintParts.Background);
                 e.Paint(r, DataGridViewPaintParts.Border);
                 e.Paint(r, DataGridViewPaintParts.ContentBackground);
                 e.Paint(r, DataGridViewPaintParts.ContentForeground);
                 e.Paint(r, DataGridViewPaintParts.ErrorIcon);
                 e.Paint(r, DataGridViewPaintParts.Focus);
                 e.Paint(r, DataGridViewPaintParts.SelectionBackground);
                 e.Graphics.DrawLine(SystemPens.ControlDarkDark, e.ClipBounds.X + e.CellBounds.Width - 1, e.ClipBounds.Y, e.ClipBounds.X + e.CellBounds.Width - 1, e.ClipBounds.Bottom - 1);
                 e.Handled = true;
             }
         }

         private void dGV_DoseMax_Click(object sender, EventArgs e)
         {

         }

         /// <summary>
         /// A click on a column header clears the selection rather than leaving a row highlighted.
         /// </summary>
         private void dGV_DoseMax_CellClick(object sender, DataGridViewCellEventArgs e)
         {
             if(e.RowIndex < 0)
             {
                 dGV_DoseMax.ClearSelection();
             }
         }

         private void dGV_DoseMax_SizeChanged(object sender, EventArgs e)
         {
             changeTabSize();
         }

         private void dGV_DoseMax_Paint(object sender, PaintEventArgs e)
         {
             Graphics g = e.Graphics;
             Pen p = SystemPens.ControlDarkDark;
             g.DrawLine(p, dGV_DoseMax.Size.Width - 1, 0, dGV_DoseMax.Size.Width - 1, dGV_DoseMax.ColumnHeadersHeight);
             // Draws a separator under the row header area at a height of five rows, measured from
             // the row template height.
             int Y = dGV_DoseMax.ColumnHeadersHeight + 5 * dGV_DoseMax.RowTemplate.Height - 1;
             g.DrawLine(p, 0, Y, dGV_DoseMax.RowHeadersWidth, Y);
         }

         /// <summary>
         /// Each added row shrinks the share of height per row, so sizes are recomputed; the
         /// selection is cleared so no row starts highlighted.
         /// </summary>
         private void dGV_DoseMax_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
         {
             changeTabSize();
             dGV_DoseMax.ClearSelection();
             
         }
         /// <summary>
         /// Shares the grid height among the rows plus two slots; e.g. height 250 with 4 rows gives
         /// 250 / 6 = 41 and 41 % 6 = 5, so rows are 41 and the header 46.
         /// </summary>
         private void changeTabSize()
          {
             int i =0;
             if (Visible)
             {
                 int re = dGV_DoseMax.Size.Height;
                 re = re / (dGV_DoseMax.Rows.Count + 2);
                 // mod is the remainder of the per-row height, not of the total height, and it is
                 // taken before clamping.
                 int mod = re % (dGV_DoseMax.Rows.Count + 2);
                 // Per-row height is kept between 22 and 50 pixels.
                 if (re < 22)
                 {
                     re = 22;
                 }
                 if (re > 50)
                 {
                     re = 50;
                 }

                 // The header height is set while the mode isn't AutoSize; switching to
                 // DisableResizing afterwards keeps users from dragging it.
                 dGV_DoseMax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                 dGV_DoseMax.ColumnHeadersHeight = re + mod;
                 dGV_DoseMax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

                 dGV_DoseMax.RowTemplate.Resizable = DataGridViewTriState.True;
                 // RowTemplate sizes rows added later; the loop below resizes the rows that
                 // already exist.
                 dGV_DoseMax.RowTemplate.Height = re;
                 i = 0;
                 foreach (DataGridViewRow row in dGV_DoseMax.Rows)
                 {
                     // MinimumHeight is set first so that Height isn't held at an older, larger
                     // minimum.
                     row.MinimumHeight = re;
                     row.Height = re;
                     i++;
                 }
                 dGV_DoseMax.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
             }

         }
         #endregion

         #region Zoom Setting
         /// <summary>
         /// Snaps the X view to one decimal and recomputes tick steps for both axes, then the grid
         /// values for the new range.
         /// </summary>
         private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
         {
             if (chart1.ChartAreas[0].AxisX.ScaleView.Zoomable)
             {
                 double min = Math.Round(chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum, 1);
                 // Adding 0.001 keeps the snapped maximum slightly past the rounded value; e.g.
                 // view 3.14..7.86 becomes 3.1..7.901, span 4.801, interval 1, format "#0".
                 double max = Math.Round(chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum, 1) + 0.001;
                 chart1.ChartAreas[0].AxisX.ScaleView.Zoom(min, max);
 
                 double inte = Math.Round(getIntervall(max - min), 1);
                 if (inte < 1)
                 {
                     chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0.0";
                 }
                 else
                 {
                     chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0"; //Weglassen der zusätzlichen Zeitachsenstellen
                 }
                 chart1.ChartAreas[0].AxisX.Interval = inte;

             }
             if (chart1.ChartAreas[0].AxisY.ScaleView.Zoomable)
             {
                 // The Y view is read but not snapped; only its interval and label format change.
                 double min = Math.Round(chart1.ChartAreas[0].AxisY.ScaleView.ViewMinimum, 1);
                 double max = Math.Round(chart1.ChartAreas[0].AxisY.ScaleView.ViewMaximum, 1);
                double inte = Math.Round(getIntervall(max - min), 1);
                 if (inte < 1)
                 {
                     chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0.0";
                 }
                 else
                 {
                     chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0";
                 }
                 chart1.ChartAreas[0].AxisY.Interval = inte;
             }
             setDoseMaxfromGraf();
         }

         /// <summary>
         /// For each series in chart order, it sums Y values and finds the peak over points
         /// strictly inside the visible X range, then writes both to the grid.
         /// </summary>
         public void setDoseMaxfromGraf()
         {
             // Five slots, indexed by series position; a sixth series throws inside the try and
             // its point loop stops.
             double[] doses = new double[5];
             double[] emaxs = new double[5];
             int Count = 0;
             foreach (Series serie in chart1.Series)
             {
                 foreach (DataPoint p in serie.Points)
                 {
                     if (p.XValue > chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum && p.XValue < chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                     {
                         try
                         {
                             doses[Count] = doses[Count] + p.YValues[0];
                             if (p.YValues[0] > emaxs[Count])
                             {
                                 // Peaks start at 0, so a series with only negative values shows
                                 // 0.
                                 emaxs[Count] = p.YValues[0];
                             }
                         }
                         catch { break; }
                     }
                 }
                 // Series past the sum slot (index NumberOfChannels) are not written to the grid,
                 // and the method stops there.
                 if (Count > SGlobals.NumberOfChannels)
                 {
                     return;
                 }
                 if (serie.Points.Count > 2)
                 {
                     // Rectangle-rule integral: the sum of Y times the spacing of the first two
                     // points, e.g. Y 10, 20, 30 at 0.1 s spacing give 60 × 0.1 = 6.000; series
                     // with fewer than three points get 0.
                     doses[Count] = doses[Count] * (serie.Points[1].XValue - serie.Points[0].XValue);
                 }
                 else
                 {
                     doses[Count] = 0;
                 }
                 if (SGlobals.NumberOfChannels > 1)
                 {
                     // Series k below NumberOfChannels goes to row k+1; the series at index
                     // NumberOfChannels is the sum and goes to row 0, matching the rows built by
                     // set.
                     if (Count < SGlobals.NumberOfChannels)
                     {
                         dGV_DoseMax[C_Dose.Index,Count + 1].Value = doses[Count].ToString("F3");
                     }
                     else
                     {
                         dGV_DoseMax[C_Dose.Index, 0].Value = doses[Count].ToString("F3");
                     }

                     if (Count < SGlobals.NumberOfChannels)
                     {
                         dGV_DoseMax[C_Emax.Index, Count + 1].Value = emaxs[Count].ToString("F3");
                     }
                     else
                     {
                         dGV_DoseMax[C_Emax.Index, 0].Value = emaxs[Count].ToString("F3");
                     }
                 }
                 else
                 {
                     // With one channel every series writes to row 0, so the last series in the
                     // chart wins.
                     dGV_DoseMax.Enabled = true;
                     dGV_DoseMax[C_Dose.Index, 0].Value = doses[Count].ToString("F3");
                     dGV_DoseMax[C_Emax.Index, 0].Value = emaxs[Count].ToString("F3");
                 }
                 Count++;
             }
         }

         /// <summary>
         /// ZoomReset(0) drops every zoom level, so ticks are recomputed from the full axis maxima.
         /// </summary>
         private void b_zom_Click(object sender, EventArgs e)
         {
             Cursor = Cursors.WaitCursor;
             chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
             chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
             setDoseMaxfromGraf();
             double value = 0;

             value = getIntervall(chart1.ChartAreas[0].AxisY.Maximum);
             if (value < 1)
             {
                 chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0.0";
             }
             else
             {
                 chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0";
             }
             chart1.ChartAreas[0].AxisY.Interval = value;
             value = getIntervall(chart1.ChartAreas[0].AxisX.Maximum);
             if (value < 1)
             {
                 chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0.0";
             }
             else
             {
                 chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0";
             }
             chart1.ChartAreas[0].AxisX.Interval = value;
             // Blocks the UI thread for 200 ms while the wait cursor shows.
             Task.Delay(200).Wait();
             Cursor = Cursors.Default;
         }

         /// <summary>
         /// Opens the axis dialog at the mouse with the current ranges and auto flags; changes
         /// arrive through Axis_ChangeAxisEvent while the dialog is open.
         /// </summary>
         private void b_Axis_Click(object sender, EventArgs e)
         {
             bool[] xtags = null;
             bool[] ytags = null;
             try
             {
                 xtags = chart1.ChartAreas[0].AxisX.Tag as bool[];
                 ytags = chart1.ChartAreas[0].AxisY.Tag as bool[];
             }
             catch { }
             if (xtags == null)
             {
                 xtags = new bool[] { true, true };
             }
             if (ytags == null)
             {
                 ytags = new bool[] { true, true };
             }
             _axisSettings = new AxisSettings(new double[2] { chart1.ChartAreas[0].AxisX.Minimum, chart1.ChartAreas[0].AxisX.Maximum }, new double[2] { chart1.ChartAreas[0].AxisY.Minimum, chart1.ChartAreas[0].AxisY.Maximum }, xtags, ytags);
             _axisSettings.ChangeAxisEvent += Axis_ChangeAxisEvent;
             Point p = Control.MousePosition;
             _axisSettings.positon = new Point(p.X, p.Y);
             if (_axisSettings.ShowDialog() == DialogResult.Abort)
             {
                 _axisSettings.Abord();
             }
 
             setDoseMaxfromGraf();
             // Unsubscribing before Dispose keeps later events from a dialog that is gone from
             // reaching this chart.
             _axisSettings.ChangeAxisEvent -= Axis_ChangeAxisEvent;
             _axisSettings.Dispose();
         }

         /// <summary>
         /// Applies dialog changes: it stores the auto flags in the axis Tags, then either rescales
         /// automatically or applies the manual bounds whose flags are off.
         /// </summary>
         private void Axis_ChangeAxisEvent(object sender, ChangeAxisEvent e)
         {
             try
             {
                // These Tags are what setChartMinMaxX/Y and b_Axis_Click read back as {min auto,
                // max auto}.
                chart1.ChartAreas[0].AxisX.Tag = e.XAuto;
                chart1.ChartAreas[0].AxisY.Tag = e.YAuto;
                 if (e.XAutoChnaged)
                 {
                     double temp = 0;
                     setChartMinMaxX(temp);
                 }
                 else
                 {
                     // An inverted X range returns here and also skips any Y change in the same
                     // event.
                     if(e.XAxis[0] > e.XAxis[1])
                     {
                         return;
                     } 
                    if (!e.XAuto[0])
                     {
                        chart1.ChartAreas[0].AxisX.Minimum = e.XAxis[0];
                     }
                    if (!e.XAuto[1])
                     {
                        chart1.ChartAreas[0].AxisX.Maximum = e.XAxis[1];
                     }
                     chart1.ChartAreas[0].AxisX.Interval = getIntervall(chart1.ChartAreas[0].AxisX.Maximum);
                 }
                 if (e.YAutoChnaged)
                 {
                     double temp = 0;
                     if(SGlobals.mesIndexe == null)
                     {
                         return;
                     }
                     // The Y maximum is the largest Max value over the selected measurements,
                     // starting from 0, and then gets headroom in setChartMinMaxY.
                     for (int i = 0; i < SGlobals.mesIndexe.Length; i++)
                     {
                         if (temp < SGlobals._messdat[SGlobals.mesIndexe[i]].Max.Max())
                         {
                             temp = SGlobals._messdat[SGlobals.mesIndexe[i]].Max.Max();
                         }
                     }
                     setChartMinMaxY(temp);
                 }
                 else
                 {
                     if (e.YAxis[0] > e.YAxis[1])
                     {
                         return;
                     }
                     if (!e.YAuto[0])
                     {
                         chart1.ChartAreas[0].AxisY.Minimum = e.YAxis[0];
                     }
                     if (!e.YAuto[1])
                     {
                         chart1.ChartAreas[0].AxisY.Maximum = e.YAxis[1];
                     }
                     chart1.ChartAreas[0].AxisY.Interval = getIntervall(chart1.ChartAreas[0].AxisY.Maximum);
                 }
             }
             catch
             {
                 SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(12), true);
             }
         }

         private void chart1_CursorChanged(object sender, EventArgs e)
         {

         }

         /// <summary>
         /// Shared by both checkboxes; unchecking an axis disables its cursor selection and
         /// zooming, so chart1_AxisViewChanged no longer snaps or rescales it.
         /// </summary>
         private void cB_Zoom_Changed(object sender, EventArgs e)
         {
             chart1.ChartAreas[0].CursorX.IsUserEnabled = cB_XAchse.Checked;
             chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = cB_XAchse.Checked;
             chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = cB_XAchse.Checked;
             chart1.ChartAreas[0].CursorY.IsUserEnabled = cB_YAchse.Checked;
             chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = cB_YAchse.Checked;
             chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = cB_YAchse.Checked;
         }
         #endregion

         /// <summary>
         /// Reloads control texts from resources, then channel tab titles and the sum row header.
         /// </summary>
         public void changeLanguage()
         {
             foreach(Control c in Controls)
             {
                 changeLText(c);
             }
             for(int i = 0; i < SGlobals.NumberOfChannels; i++)
             {
                 // With one channel tP_All was removed, so channel i sits at page i; otherwise
                 // page 0 is the sum tab and channel i is at i+1.
                 if (SGlobals.NumberOfChannels <= 1)
                 {
                     tabControl1.TabPages[i].Text = SGlobals.chNames[i];
                 }
                 else
                 {
                     tabControl1.TabPages[i + 1].Text = SGlobals.chNames[i];
                 }
             }
             foreach (DataGridViewRow row in dGV_DoseMax.Rows)
             {
                 // The sum row is found by its header text in either language and given the
                 // current language's label.
                 if (row.HeaderCell.Value.ToString().Contains("Gesamt") || row.HeaderCell.Value.ToString().Contains("Total"))
                 {
                     row.HeaderCell.Value = Language.MeasSumm;
                     break;
                 }
             }
             // Steps the box once and then resets it to 0, so offset input always restarts at 0
             // after a language change.
             nUD_Offset.UpButton();
             nUD_Offset.Value = 0;
         }
         /// <summary>
         /// Looks up "Name.Text", or "Name.HeaderText" for grid columns, in this control's
         /// resources, then recurses into child controls.
         /// </summary>
         private void changeLText(Control c)
         {
             ResourceManager manager = new ResourceManager(this.GetType());
             // Only an exact DataGridView gets column headers; its child controls aren't visited.
             if (c.GetType() == typeof(DataGridView))
             {

                 foreach (DataGridViewColumn col in (c as DataGridView).Columns)
                 {
                     try
                     {
                         col.HeaderText = manager.GetString(col.Name + ".HeaderText");
                     }
                     catch { }
                 }

             }
             else
             {
                 // GetString yields null for a missing key, so any control reached here needs a
                 // Name.Text resource entry or its text is cleared.
                 c.Text = manager.GetString(c.Name + ".Text");
                 foreach (Control sc in c.Controls)
                 {
                     changeLText(sc);
                 }
             }
         }

         private void chart1_MouseClick(object sender, MouseEventArgs e)
         {
             if (e.Button == MouseButtons.Right)
             {
                 Cursor = Cursors.WaitCursor;
                 // ZoomReset(1) undoes one zoom step only; the tick steps below still come from
                 // the full axis maxima, not from the remaining view.
                 chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(1);
                 chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(1);
                 setDoseMaxfromGraf();
                 double value = 0;
 
                 value = getIntervall(chart1.ChartAreas[0].AxisY.Maximum);
                 if (value < 1)
                 {
                     chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0.0";
                 }
                 else
                 {
                     chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#0";
                 }
                 chart1.ChartAreas[0].AxisY.Interval = value;
                 value = getIntervall(chart1.ChartAreas[0].AxisX.Maximum);
                 if (value < 1)
                 {
                     chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0.0";
                 }
                 else
                 {
                     chart1.ChartAreas[0].AxisX.LabelStyle.Format = "#0";
                 }
                 chart1.ChartAreas[0].AxisX.Interval = value;
                 Task.Delay(200).Wait();
                 Cursor = Cursors.Default;
             }
         }

     }
 }

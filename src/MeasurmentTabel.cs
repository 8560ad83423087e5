using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    /// <summary>
    /// The table of loaded measurements. Row i of both grids belongs to SGlobals._messdat[i]; a
    /// ticked row is shown in the chart.
    /// </summary>
    public partial class MeasurmentTabel : UserControl
    {
        /// <summary>
        /// Invoked after the user has ticked or unticked a row, once SGlobals.mesIndexe holds the
        /// ticked rows.
        /// </summary>
        public Action DisplayMeasurmentChange;

        /// <summary>
        /// Name, check box, date, time, length and rate; the channels' peak and dose follow.
        /// </summary>
        private const int fixedColumns = 6;

        public MeasurmentTabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while measurements are downloaded: the user cannot change the ticks then.
        /// </summary>
        public bool loadMes
        {
            get { return C_CheckBox.ReadOnly; }
            set { C_CheckBox.ReadOnly = value; }
        }

        /// <summary>
        /// Every check cell holds a bool, because the ticks are read by casting.
        /// </summary>
        public void AddRow()
        {
            int row = dGV_MeasSelection.Rows.Add();
            dGV_MeasSelection[C_CheckBox.Index, row].Value = false;
            dGV_Offset.Rows.Add();
        }

        public void clearAllRows()
        {
            dGV_MeasSelection.Rows.Clear();
            dGV_Offset.Rows.Clear();
        }

        public void setRowInfos(int row, Messdat m)
        {
            DataGridViewRow r = dGV_MeasSelection.Rows[row];
            r.Cells[C_Name.Index].Value = (m.isRefMeas ? "RefM" : "M") + (m.Messnummer + 1);
            if (m.Error)
            {
                r.Cells[C_Date.Index].Value = Language.getError(11) + (m.Messnummer + 1);
                return;
            }
            r.Cells[C_Date.Index].Value = m.StartTime.ToString("dd.MM.yyyy");
            r.Cells[C_Time.Index].Value = m.StartTime.ToString("HH:mm:ss");
            r.Cells[C_Length.Index].Value = m.MeasSeconds.ToString("F1");
            r.Cells[C_SPS.Index].Value = m.SPS;
            for (int i = 0; i < m.Peak.Length && fixedColumns + 2 * i + 1 < dGV_MeasSelection.Columns.Count; i++)
            {
                r.Cells[fixedColumns + 2 * i].Value = m.Peak[i].ToString("F3");
                r.Cells[fixedColumns + 2 * i + 1].Value = m.Dose[i].ToString("F3");
            }
        }

        /// <summary>
        /// One peak and one dose column for each of the SGlobals.NumberOfChannels channels, whose
        /// name is kept in the column's Tag.
        /// </summary>
        public void SetChannelCollumns(string[] names)
        {
            while (dGV_MeasSelection.Columns.Count > fixedColumns)
            {
                dGV_MeasSelection.Columns.RemoveAt(fixedColumns);
            }
            for (int i = 0; i < SGlobals.NumberOfChannels; i++)
            {
                foreach (string kind in new string[] { "C_Peak", "C_Dose" })
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = kind;
                    column.Tag = names[i];
                    column.ReadOnly = true;
                    column.MinimumWidth = 100;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dGV_MeasSelection.Columns.Add(column);
                }
            }
            changeLanguage();
        }

        /// <summary>
        /// The offsets that OffsetFunktions keeps in the Tag of each measurement's first series.
        /// </summary>
        public void newOffsetforTable()
        {
            for (int i = 0; i < dGV_Offset.Rows.Count && i < SGlobals._messdat.Count; i++)
            {
                if (SGlobals._messdat[i].MeasSeries.Count > 0)
                {
                    dGV_Offset.Rows[i].Cells[0].Value = Convert.ToDouble(SGlobals._messdat[i].MeasSeries[0].Tag).ToString("F1");
                }
            }
        }

        public void p_noMeasVisible(bool visible)
        {
            p_noMeas.Visible = visible;
            p_noMeas.BringToFront();
        }

        public void changeLanguage()
        {
            ResourceManager manager = new ResourceManager(GetType());
            foreach (DataGridViewColumn col in dGV_MeasSelection.Columns)
            {
                col.HeaderText = (col.Tag == null ? "" : col.Tag + Environment.NewLine) + manager.GetString(col.Name + ".HeaderText");
            }
            C_Offset.HeaderText = manager.GetString("C_Offset.HeaderText");
            l_noMeas.Text = manager.GetString("l_noMeas.Text");
            tSMI_DeleteRef.Text = manager.GetString("tSMI_DeleteRef.Text");
            Invalidate(true);
        }

        private void setMesIndexe()
        {
            List<int> ticked = new List<int>();
            foreach (DataGridViewRow row in dGV_MeasSelection.Rows)
            {
                if ((bool)row.Cells[C_CheckBox.Index].Value)
                    ticked.Add(row.Index);
            }
            SGlobals.mesIndexe = ticked.ToArray();
        }

        private void dGV_MeasSelection_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (loadMes || e.RowIndex < 0 || e.ColumnIndex != C_CheckBox.Index)
                return;
            // The click has only changed the edited value so far.
            dGV_MeasSelection.CommitEdit(DataGridViewDataErrorContexts.Commit);
            setMesIndexe();
            if (DisplayMeasurmentChange != null)
                DisplayMeasurmentChange.Invoke();
        }

        private void dGV_MeasSelection_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                cMS_DeleteRefMeas.Tag = e.RowIndex;
        }

        private void dGV_MeasSelection_Scroll(object sender, ScrollEventArgs e)
        {
            // The offset grid has no scroll bar of its own and keeps its rows beside the table's.
            int first = dGV_MeasSelection.FirstDisplayedScrollingRowIndex;
            if (first >= 0 && first < dGV_Offset.Rows.Count)
                dGV_Offset.FirstDisplayedScrollingRowIndex = first;
        }

        private void tSMI_DeleteRef_Click(object sender, EventArgs e)
        {
            try
            {
                int row = Convert.ToInt32(cMS_DeleteRefMeas.Tag);
                if (!SGlobals._messdat[row].isRefMeas)
                {
                    SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(10), true);
                    return;
                }
                SGlobals._messdat.RemoveAt(row);
                dGV_MeasSelection.Rows.RemoveAt(row);
                dGV_Offset.Rows.RemoveAt(row);
                setMesIndexe();
                DisplayMeasurmentChange.Invoke();
            }
            catch
            {
                SGlobals._statusLabelBottom.set_StatusStripText(Language.getError(10), true);
            }
        }
    }
}

namespace Curelog_Viewer
{
    partial class MeasumentDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasumentDisplay));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tP_All = new System.Windows.Forms.TabPage();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gB_Info = new System.Windows.Forms.GroupBox();
            this.dGV_DoseMax = new System.Windows.Forms.DataGridView();
            this.C_Emax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Dose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gB_Axis = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.b_zom = new System.Windows.Forms.Button();
            this.b_Axis = new System.Windows.Forms.Button();
            this.cB_XAchse = new System.Windows.Forms.CheckBox();
            this.cB_YAchse = new System.Windows.Forms.CheckBox();
            this.gB_Offset = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.b_offsetDelete = new System.Windows.Forms.Button();
            this.b_offsetSet = new System.Windows.Forms.Button();
            this.b_offsetMax = new System.Windows.Forms.Button();
            this.nUD_Offset = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tP_All.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.gB_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_DoseMax)).BeginInit();
            this.gB_Axis.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gB_Offset.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Offset)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gB_Info, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.gB_Axis, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.gB_Offset, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tP_All);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tableLayoutPanel1.SetRowSpan(this.tabControl1, 4);
            this.tabControl1.SelectedIndex = 0;
            // 
            // tP_All
            // 
            this.tP_All.Controls.Add(this.chart1);
            resources.ApplyResources(this.tP_All, "tP_All");
            this.tP_All.Name = "tP_All";
            this.tP_All.Tag = "4";
            this.tP_All.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            this.chart1.BorderlineWidth = 5;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.ScaleView.SmallScrollSize = 0.001D;
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisX.Title = "[s]";
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "[mW/cm²]";
            chartArea1.CursorX.Interval = 0.001D;
            chartArea1.CursorY.Interval = 0.1D;
            chartArea1.Name = "ChartArea1";
            chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.Name = "ChartArea2";
            chartArea2.Visible = false;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ChartAreas.Add(chartArea2);
            resources.ApplyResources(this.chart1, "chart1");
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            this.chart1.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart1_AxisViewChanged);
            this.chart1.CursorChanged += new System.EventHandler(this.chart1_CursorChanged);
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            // 
            // gB_Info
            // 
            this.gB_Info.Controls.Add(this.dGV_DoseMax);
            resources.ApplyResources(this.gB_Info, "gB_Info");
            this.gB_Info.Name = "gB_Info";
            this.gB_Info.TabStop = false;
            // 
            // dGV_DoseMax
            // 
            this.dGV_DoseMax.AllowUserToAddRows = false;
            this.dGV_DoseMax.AllowUserToDeleteRows = false;
            this.dGV_DoseMax.AllowUserToResizeColumns = false;
            this.dGV_DoseMax.AllowUserToResizeRows = false;
            this.dGV_DoseMax.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGV_DoseMax.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dGV_DoseMax.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.dGV_DoseMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_DoseMax.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGV_DoseMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_DoseMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Emax,
            this.C_Dose});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_DoseMax.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dGV_DoseMax, "dGV_DoseMax");
            this.dGV_DoseMax.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dGV_DoseMax.Name = "dGV_DoseMax";
            this.dGV_DoseMax.ReadOnly = true;
            this.dGV_DoseMax.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGV_DoseMax.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dGV_DoseMax.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dGV_DoseMax.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_DoseMax.ShowCellErrors = false;
            this.dGV_DoseMax.ShowCellToolTips = false;
            this.dGV_DoseMax.ShowEditingIcon = false;
            this.dGV_DoseMax.ShowRowErrors = false;
            this.dGV_DoseMax.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_DoseMax_CellClick);
            this.dGV_DoseMax.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dGV_DoseMax_CellPainting);
            this.dGV_DoseMax.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dGV_DoseMax_RowsAdded);
            this.dGV_DoseMax.SelectionChanged += new System.EventHandler(this.dGV_DoseMax_SelectionChanged);
            this.dGV_DoseMax.SizeChanged += new System.EventHandler(this.dGV_DoseMax_SizeChanged);
            this.dGV_DoseMax.Click += new System.EventHandler(this.dGV_DoseMax_Click);
            this.dGV_DoseMax.Paint += new System.Windows.Forms.PaintEventHandler(this.dGV_DoseMax_Paint);
            // 
            // C_Emax
            // 
            resources.ApplyResources(this.C_Emax, "C_Emax");
            this.C_Emax.Name = "C_Emax";
            this.C_Emax.ReadOnly = true;
            this.C_Emax.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C_Emax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Dose
            // 
            resources.ApplyResources(this.C_Dose, "C_Dose");
            this.C_Dose.Name = "C_Dose";
            this.C_Dose.ReadOnly = true;
            this.C_Dose.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C_Dose.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gB_Axis
            // 
            this.gB_Axis.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gB_Axis, "gB_Axis");
            this.gB_Axis.Name = "gB_Axis";
            this.gB_Axis.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.b_zom, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.b_Axis, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.cB_XAchse, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.cB_YAchse, 2, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // b_zom
            // 
            resources.ApplyResources(this.b_zom, "b_zom");
            this.b_zom.Name = "b_zom";
            this.b_zom.UseVisualStyleBackColor = true;
            this.b_zom.Click += new System.EventHandler(this.b_zom_Click);
            // 
            // b_Axis
            // 
            resources.ApplyResources(this.b_Axis, "b_Axis");
            this.b_Axis.Name = "b_Axis";
            this.b_Axis.UseVisualStyleBackColor = true;
            this.b_Axis.Click += new System.EventHandler(this.b_Axis_Click);
            // 
            // cB_XAchse
            // 
            resources.ApplyResources(this.cB_XAchse, "cB_XAchse");
            this.cB_XAchse.Checked = true;
            this.cB_XAchse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_XAchse.Name = "cB_XAchse";
            this.cB_XAchse.UseVisualStyleBackColor = true;
            this.cB_XAchse.CheckedChanged += new System.EventHandler(this.cB_Zoom_Changed);
            // 
            // cB_YAchse
            // 
            resources.ApplyResources(this.cB_YAchse, "cB_YAchse");
            this.cB_YAchse.Checked = true;
            this.cB_YAchse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_YAchse.Name = "cB_YAchse";
            this.cB_YAchse.UseVisualStyleBackColor = true;
            this.cB_YAchse.CheckedChanged += new System.EventHandler(this.cB_Zoom_Changed);
            // 
            // gB_Offset
            // 
            this.gB_Offset.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gB_Offset, "gB_Offset");
            this.gB_Offset.Name = "gB_Offset";
            this.gB_Offset.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.b_offsetDelete, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.b_offsetSet, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.b_offsetMax, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.nUD_Offset, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // b_offsetDelete
            // 
            resources.ApplyResources(this.b_offsetDelete, "b_offsetDelete");
            this.b_offsetDelete.Name = "b_offsetDelete";
            this.b_offsetDelete.UseVisualStyleBackColor = true;
            this.b_offsetDelete.Click += new System.EventHandler(this.b_offsetDelete_Click);
            // 
            // b_offsetSet
            // 
            resources.ApplyResources(this.b_offsetSet, "b_offsetSet");
            this.b_offsetSet.Name = "b_offsetSet";
            this.b_offsetSet.UseVisualStyleBackColor = true;
            this.b_offsetSet.Click += new System.EventHandler(this.b_offsetSet_Click);
            // 
            // b_offsetMax
            // 
            resources.ApplyResources(this.b_offsetMax, "b_offsetMax");
            this.b_offsetMax.Name = "b_offsetMax";
            this.b_offsetMax.UseVisualStyleBackColor = true;
            this.b_offsetMax.Click += new System.EventHandler(this.b_offsetMax_Click);
            // 
            // nUD_Offset
            // 
            this.nUD_Offset.DecimalPlaces = 1;
            resources.ApplyResources(this.nUD_Offset, "nUD_Offset");
            this.nUD_Offset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nUD_Offset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nUD_Offset.Name = "nUD_Offset";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // MeasumentDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MeasumentDisplay";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tP_All.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.gB_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_DoseMax)).EndInit();
            this.gB_Axis.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gB_Offset.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Offset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button b_offsetDelete;
        private System.Windows.Forms.Button b_offsetSet;
        private System.Windows.Forms.Button b_offsetMax;
        private System.Windows.Forms.DataGridView dGV_DoseMax;
        private System.Windows.Forms.GroupBox gB_Axis;
        private System.Windows.Forms.GroupBox gB_Offset;
        private System.Windows.Forms.NumericUpDown nUD_Offset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button b_zom;
        private System.Windows.Forms.Button b_Axis;
        private System.Windows.Forms.CheckBox cB_XAchse;
        private System.Windows.Forms.CheckBox cB_YAchse;
        public System.Windows.Forms.GroupBox gB_Info;
        public System.Windows.Forms.TabPage tP_All;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Emax;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Dose;
    }
}

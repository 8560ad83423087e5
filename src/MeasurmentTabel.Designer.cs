namespace Curelog_Viewer
{
    partial class MeasurmentTabel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurmentTabel));
            this.dGV_MeasSelection = new System.Windows.Forms.DataGridView();
            this.C_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_SPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMS_DeleteRefMeas = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMI_DeleteRef = new System.Windows.Forms.ToolStripMenuItem();
            this.dGV_Offset = new System.Windows.Forms.DataGridView();
            this.C_Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_noMeas = new System.Windows.Forms.Panel();
            this.l_noMeas = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_MeasSelection)).BeginInit();
            this.cMS_DeleteRefMeas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Offset)).BeginInit();
            this.p_noMeas.SuspendLayout();
            this.SuspendLayout();
            // 
            // dGV_MeasSelection
            // 
            this.dGV_MeasSelection.AllowUserToAddRows = false;
            this.dGV_MeasSelection.AllowUserToDeleteRows = false;
            this.dGV_MeasSelection.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dGV_MeasSelection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dGV_MeasSelection.ColumnHeadersHeight = 40;
            this.dGV_MeasSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_MeasSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Name,
            this.C_CheckBox,
            this.C_Date,
            this.C_Time,
            this.C_Length,
            this.C_SPS});
            this.dGV_MeasSelection.ContextMenuStrip = this.cMS_DeleteRefMeas;
            resources.ApplyResources(this.dGV_MeasSelection, "dGV_MeasSelection");
            this.dGV_MeasSelection.Name = "dGV_MeasSelection";
            this.dGV_MeasSelection.RowHeadersVisible = false;
            this.dGV_MeasSelection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_MeasSelection.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_MeasSelection_CellContentClick);
            this.dGV_MeasSelection.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_MeasSelection_CellMouseDown);
            this.dGV_MeasSelection.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dGV_MeasSelection_Scroll);
            // 
            // C_Name
            // 
            resources.ApplyResources(this.C_Name, "C_Name");
            this.C_Name.Name = "C_Name";
            this.C_Name.ReadOnly = true;
            this.C_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_CheckBox
            // 
            resources.ApplyResources(this.C_CheckBox, "C_CheckBox");
            this.C_CheckBox.Name = "C_CheckBox";
            // 
            // C_Date
            // 
            resources.ApplyResources(this.C_Date, "C_Date");
            this.C_Date.Name = "C_Date";
            this.C_Date.ReadOnly = true;
            this.C_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Time
            // 
            resources.ApplyResources(this.C_Time, "C_Time");
            this.C_Time.Name = "C_Time";
            this.C_Time.ReadOnly = true;
            this.C_Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Length
            // 
            resources.ApplyResources(this.C_Length, "C_Length");
            this.C_Length.Name = "C_Length";
            this.C_Length.ReadOnly = true;
            this.C_Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_SPS
            // 
            resources.ApplyResources(this.C_SPS, "C_SPS");
            this.C_SPS.Name = "C_SPS";
            this.C_SPS.ReadOnly = true;
            this.C_SPS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cMS_DeleteRefMeas
            // 
            this.cMS_DeleteRefMeas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMI_DeleteRef});
            this.cMS_DeleteRefMeas.Name = "cMS_DeleteRefMeas";
            resources.ApplyResources(this.cMS_DeleteRefMeas, "cMS_DeleteRefMeas");
            // 
            // tSMI_DeleteRef
            // 
            this.tSMI_DeleteRef.Name = "tSMI_DeleteRef";
            resources.ApplyResources(this.tSMI_DeleteRef, "tSMI_DeleteRef");
            this.tSMI_DeleteRef.Click += new System.EventHandler(this.tSMI_DeleteRef_Click);
            // 
            // dGV_Offset
            // 
            this.dGV_Offset.AllowUserToAddRows = false;
            this.dGV_Offset.AllowUserToDeleteRows = false;
            this.dGV_Offset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dGV_Offset.ColumnHeadersHeight = 40;
            this.dGV_Offset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_Offset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Offset});
            resources.ApplyResources(this.dGV_Offset, "dGV_Offset");
            this.dGV_Offset.Name = "dGV_Offset";
            this.dGV_Offset.ReadOnly = true;
            this.dGV_Offset.RowHeadersVisible = false;
            this.dGV_Offset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // C_Offset
            // 
            this.C_Offset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_Offset, "C_Offset");
            this.C_Offset.Name = "C_Offset";
            this.C_Offset.ReadOnly = true;
            this.C_Offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // p_noMeas
            // 
            this.p_noMeas.BackColor = System.Drawing.SystemColors.Window;
            this.p_noMeas.Controls.Add(this.l_noMeas);
            resources.ApplyResources(this.p_noMeas, "p_noMeas");
            this.p_noMeas.Name = "p_noMeas";
            // 
            // l_noMeas
            // 
            resources.ApplyResources(this.l_noMeas, "l_noMeas");
            this.l_noMeas.Name = "l_noMeas";
            // 
            // MeasurmentTabel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_noMeas);
            this.Controls.Add(this.dGV_MeasSelection);
            this.Controls.Add(this.dGV_Offset);
            this.Name = "MeasurmentTabel";
            ((System.ComponentModel.ISupportInitialize)(this.dGV_MeasSelection)).EndInit();
            this.cMS_DeleteRefMeas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Offset)).EndInit();
            this.p_noMeas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dGV_MeasSelection;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn C_CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_SPS;
        public System.Windows.Forms.ContextMenuStrip cMS_DeleteRefMeas;
        private System.Windows.Forms.ToolStripMenuItem tSMI_DeleteRef;
        public System.Windows.Forms.DataGridView dGV_Offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Offset;
        private System.Windows.Forms.Panel p_noMeas;
        private System.Windows.Forms.Label l_noMeas;
    }
}

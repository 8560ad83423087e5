namespace Curelog_Viewer
{
    partial class StatusLabelBottom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusLabelBottom));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSL_Connect = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSL_Comport = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSPB_load = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSL_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSB_Language = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMI_German = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_English = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSL_Connect,
            this.tSSL_Comport,
            this.tSPB_load,
            this.tSSL_Status,
            this.tSSB_Language});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tSSL_Connect
            // 
            this.tSSL_Connect.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tSSL_Connect.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            resources.ApplyResources(this.tSSL_Connect, "tSSL_Connect");
            this.tSSL_Connect.Name = "tSSL_Connect";
            // 
            // tSSL_Comport
            // 
            resources.ApplyResources(this.tSSL_Comport, "tSSL_Comport");
            this.tSSL_Comport.Name = "tSSL_Comport";
            // 
            // tSPB_load
            // 
            resources.ApplyResources(this.tSPB_load, "tSPB_load");
            this.tSPB_load.Name = "tSPB_load";
            // 
            // tSSL_Status
            // 
            resources.ApplyResources(this.tSSL_Status, "tSSL_Status");
            this.tSSL_Status.Name = "tSSL_Status";
            this.tSSL_Status.Spring = true;
            // 
            // tSSB_Language
            // 
            this.tSSB_Language.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSSB_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMI_German,
            this.tSMI_English});
            resources.ApplyResources(this.tSSB_Language, "tSSB_Language");
            this.tSSB_Language.Name = "tSSB_Language";
            // 
            // tSMI_German
            // 
            this.tSMI_German.Checked = true;
            this.tSMI_German.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.tSMI_German, "tSMI_German");
            this.tSMI_German.Name = "tSMI_German";
            // 
            // tSMI_English
            // 
            resources.ApplyResources(this.tSMI_English, "tSMI_English");
            this.tSMI_English.Name = "tSMI_English";
            // 
            // StatusLabelBottom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Name = "StatusLabelBottom";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel tSSL_Connect;
        public System.Windows.Forms.ToolStripStatusLabel tSSL_Comport;
        public System.Windows.Forms.ToolStripProgressBar tSPB_load;
        private System.Windows.Forms.ToolStripStatusLabel tSSL_Status;
        public System.Windows.Forms.ToolStripDropDownButton tSSB_Language;
        public System.Windows.Forms.ToolStripMenuItem tSMI_German;
        public System.Windows.Forms.ToolStripMenuItem tSMI_English;
    }
}

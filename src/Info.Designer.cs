namespace Curelog_Viewer
{
    partial class Info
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Info));
            this.rTB_Infos = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rTB_Infos
            // 
            this.rTB_Infos.BackColor = System.Drawing.SystemColors.Window;
            this.rTB_Infos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rTB_Infos, "rTB_Infos");
            this.rTB_Infos.Name = "rTB_Infos";
            this.rTB_Infos.ReadOnly = true;
            // 
            // Info
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.rTB_Infos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Info";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Info_Shown);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.RichTextBox rTB_Infos;
    }
}

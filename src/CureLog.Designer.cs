namespace Curelog_Viewer
{
    partial class CureLog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CureLog));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gB_Settings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.b_trigger = new System.Windows.Forms.Button();
            this.b_setSPS = new System.Windows.Forms.Button();
            this.cB_SPS = new System.Windows.Forms.ComboBox();
            this.d_Delete = new System.Windows.Forms.Button();
            this.tB_Trigger = new System.Windows.Forms.TextBox();
            this.cB_DeleteLastMeas = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gB_Soft = new System.Windows.Forms.GroupBox();
            this.rTB_Soft = new System.Windows.Forms.RichTextBox();
            this.sC_InfoKalib = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rTB_Infos = new System.Windows.Forms.RichTextBox();
            this.fLP_SetCalib = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.p_Info = new System.Windows.Forms.Panel();
            this.l_hier = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.gB_Settings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gB_Soft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sC_InfoKalib)).BeginInit();
            this.sC_InfoKalib.Panel1.SuspendLayout();
            this.sC_InfoKalib.Panel2.SuspendLayout();
            this.sC_InfoKalib.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.fLP_SetCalib.SuspendLayout();
            this.p_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.gB_Settings, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.gB_Soft, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.sC_InfoKalib, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // gB_Settings
            // 
            this.gB_Settings.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gB_Settings, "gB_Settings");
            this.gB_Settings.Name = "gB_Settings";
            this.gB_Settings.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.b_trigger, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.b_setSPS, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cB_SPS, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.d_Delete, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tB_Trigger, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cB_DeleteLastMeas, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // b_trigger
            // 
            this.b_trigger.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.b_trigger, "b_trigger");
            this.b_trigger.Name = "b_trigger";
            this.b_trigger.UseVisualStyleBackColor = false;
            this.b_trigger.Click += new System.EventHandler(this.b_trigger_Click);
            // 
            // b_setSPS
            // 
            this.b_setSPS.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.b_setSPS, "b_setSPS");
            this.b_setSPS.Name = "b_setSPS";
            this.b_setSPS.UseVisualStyleBackColor = false;
            this.b_setSPS.Click += new System.EventHandler(this.b_setSPS_Click);
            // 
            // cB_SPS
            // 
            resources.ApplyResources(this.cB_SPS, "cB_SPS");
            this.cB_SPS.FormattingEnabled = true;
            this.cB_SPS.Items.AddRange(new object[] {
            resources.GetString("cB_SPS.Items"),
            resources.GetString("cB_SPS.Items1"),
            resources.GetString("cB_SPS.Items2"),
            resources.GetString("cB_SPS.Items3"),
            resources.GetString("cB_SPS.Items4"),
            resources.GetString("cB_SPS.Items5"),
            resources.GetString("cB_SPS.Items6"),
            resources.GetString("cB_SPS.Items7")});
            this.cB_SPS.Name = "cB_SPS";
            this.cB_SPS.SelectedIndexChanged += new System.EventHandler(this.cB_SPS_SelectedIndexChanged);
            // 
            // d_Delete
            // 
            this.d_Delete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tableLayoutPanel1.SetColumnSpan(this.d_Delete, 2);
            resources.ApplyResources(this.d_Delete, "d_Delete");
            this.d_Delete.Name = "d_Delete";
            this.d_Delete.UseVisualStyleBackColor = false;
            this.d_Delete.Click += new System.EventHandler(this.d_Delete_Click);
            // 
            // tB_Trigger
            // 
            resources.ApplyResources(this.tB_Trigger, "tB_Trigger");
            this.tB_Trigger.Name = "tB_Trigger";
            this.tB_Trigger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_Trigger_KeyPress);
            // 
            // cB_DeleteLastMeas
            // 
            resources.ApplyResources(this.cB_DeleteLastMeas, "cB_DeleteLastMeas");
            this.cB_DeleteLastMeas.Name = "cB_DeleteLastMeas";
            this.cB_DeleteLastMeas.UseVisualStyleBackColor = true;
            this.cB_DeleteLastMeas.CheckedChanged += new System.EventHandler(this.cB_DeleteLastMeas_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // gB_Soft
            // 
            this.gB_Soft.Controls.Add(this.rTB_Soft);
            resources.ApplyResources(this.gB_Soft, "gB_Soft");
            this.gB_Soft.Name = "gB_Soft";
            this.gB_Soft.TabStop = false;
            // 
            // rTB_Soft
            // 
            this.rTB_Soft.BackColor = System.Drawing.SystemColors.Window;
            this.rTB_Soft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rTB_Soft, "rTB_Soft");
            this.rTB_Soft.Name = "rTB_Soft";
            this.rTB_Soft.ReadOnly = true;
            // 
            // sC_InfoKalib
            // 
            resources.ApplyResources(this.sC_InfoKalib, "sC_InfoKalib");
            this.sC_InfoKalib.Name = "sC_InfoKalib";
            // 
            // sC_InfoKalib.Panel1
            // 
            this.sC_InfoKalib.Panel1.Controls.Add(this.groupBox1);
            // 
            // sC_InfoKalib.Panel2
            // 
            this.sC_InfoKalib.Panel2.Controls.Add(this.fLP_SetCalib);
            this.sC_InfoKalib.Panel2Collapsed = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rTB_Infos);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rTB_Infos
            // 
            this.rTB_Infos.BackColor = System.Drawing.SystemColors.Window;
            this.rTB_Infos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rTB_Infos, "rTB_Infos");
            this.rTB_Infos.Name = "rTB_Infos";
            this.rTB_Infos.ReadOnly = true;
            // 
            // fLP_SetCalib
            // 
            this.fLP_SetCalib.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.fLP_SetCalib.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fLP_SetCalib.Controls.Add(this.label5);
            this.fLP_SetCalib.Controls.Add(this.label1);
            this.fLP_SetCalib.Controls.Add(this.textBox1);
            this.fLP_SetCalib.Controls.Add(this.label2);
            this.fLP_SetCalib.Controls.Add(this.textBox2);
            this.fLP_SetCalib.Controls.Add(this.label3);
            this.fLP_SetCalib.Controls.Add(this.textBox3);
            this.fLP_SetCalib.Controls.Add(this.label4);
            this.fLP_SetCalib.Controls.Add(this.textBox4);
            this.fLP_SetCalib.Controls.Add(this.label6);
            this.fLP_SetCalib.Controls.Add(this.button1);
            resources.ApplyResources(this.fLP_SetCalib, "fLP_SetCalib");
            this.fLP_SetCalib.Name = "fLP_SetCalib";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.Tag = "0";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.Tag = "1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.Tag = "2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.Tag = "3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // p_Info
            // 
            this.p_Info.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.p_Info, "p_Info");
            this.p_Info.Name = "p_Info";
            // 
            // l_hier
            // 
            resources.ApplyResources(this.l_hier, "l_hier");
            this.l_hier.Name = "l_hier";
            // 
            // CureLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.l_hier);
            this.Controls.Add(this.p_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CureLog";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.Info_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gB_Settings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gB_Soft.ResumeLayout(false);
            this.sC_InfoKalib.Panel1.ResumeLayout(false);
            this.sC_InfoKalib.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sC_InfoKalib)).EndInit();
            this.sC_InfoKalib.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.fLP_SetCalib.ResumeLayout(false);
            this.fLP_SetCalib.PerformLayout();
            this.p_Info.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Panel p_Info;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label l_hier;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.RichTextBox rTB_Infos;
        private System.Windows.Forms.Button b_setSPS;
        private System.Windows.Forms.ComboBox cB_SPS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.FlowLayoutPanel fLP_SetCalib;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button d_Delete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gB_Soft;
        public System.Windows.Forms.RichTextBox rTB_Soft;
        public System.Windows.Forms.SplitContainer sC_InfoKalib;
        private System.Windows.Forms.Button b_trigger;
        private System.Windows.Forms.TextBox tB_Trigger;
        public System.Windows.Forms.GroupBox gB_Settings;
        private System.Windows.Forms.CheckBox cB_DeleteLastMeas;
        private System.Windows.Forms.Label label7;
    }
}

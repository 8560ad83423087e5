namespace Curelog_Viewer
{
    partial class AxisSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSettings));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.fLP_X_Min = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.rB_MinXAuto = new System.Windows.Forms.RadioButton();
            this.rB_MinXFest = new System.Windows.Forms.RadioButton();
            this.tB_XMin = new System.Windows.Forms.TextBox();
            this.fLP_X_Max = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.rB_MaxXAuto = new System.Windows.Forms.RadioButton();
            this.rB_MaxXFest = new System.Windows.Forms.RadioButton();
            this.tB_XMax = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.fLP_YMax = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.rB_MaxYAuto = new System.Windows.Forms.RadioButton();
            this.rB_MaxYFest = new System.Windows.Forms.RadioButton();
            this.tB_YMax = new System.Windows.Forms.TextBox();
            this.fLP_YMin = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.rB_MinYAuto = new System.Windows.Forms.RadioButton();
            this.rB_MinYFest = new System.Windows.Forms.RadioButton();
            this.tB_YMin = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.fLP_X_Min.SuspendLayout();
            this.fLP_X_Max.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.fLP_YMax.SuspendLayout();
            this.fLP_YMin.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fLP_X_Min, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fLP_X_Max, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fLP_X_Min
            // 
            this.fLP_X_Min.Controls.Add(this.label2);
            this.fLP_X_Min.Controls.Add(this.rB_MinXAuto);
            this.fLP_X_Min.Controls.Add(this.rB_MinXFest);
            this.fLP_X_Min.Controls.Add(this.tB_XMin);
            resources.ApplyResources(this.fLP_X_Min, "fLP_X_Min");
            this.fLP_X_Min.Name = "fLP_X_Min";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rB_MinXAuto
            // 
            resources.ApplyResources(this.rB_MinXAuto, "rB_MinXAuto");
            this.rB_MinXAuto.Checked = true;
            this.rB_MinXAuto.Name = "rB_MinXAuto";
            this.rB_MinXAuto.TabStop = true;
            this.rB_MinXAuto.Tag = "MinXAuto";
            this.rB_MinXAuto.UseVisualStyleBackColor = true;
            this.rB_MinXAuto.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rB_MinXFest
            // 
            resources.ApplyResources(this.rB_MinXFest, "rB_MinXFest");
            this.rB_MinXFest.Name = "rB_MinXFest";
            this.rB_MinXFest.Tag = "MinXFest";
            this.rB_MinXFest.UseVisualStyleBackColor = true;
            this.rB_MinXFest.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tB_XMin
            // 
            resources.ApplyResources(this.tB_XMin, "tB_XMin");
            this.tB_XMin.Name = "tB_XMin";
            this.tB_XMin.Tag = "MinXFest";
            this.tB_XMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_XMin_KeyPress);
            this.tB_XMin.Leave += new System.EventHandler(this.tB_YMax_Leave);
            // 
            // fLP_X_Max
            // 
            this.fLP_X_Max.Controls.Add(this.label3);
            this.fLP_X_Max.Controls.Add(this.rB_MaxXAuto);
            this.fLP_X_Max.Controls.Add(this.rB_MaxXFest);
            this.fLP_X_Max.Controls.Add(this.tB_XMax);
            resources.ApplyResources(this.fLP_X_Max, "fLP_X_Max");
            this.fLP_X_Max.Name = "fLP_X_Max";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rB_MaxXAuto
            // 
            resources.ApplyResources(this.rB_MaxXAuto, "rB_MaxXAuto");
            this.rB_MaxXAuto.Checked = true;
            this.rB_MaxXAuto.Name = "rB_MaxXAuto";
            this.rB_MaxXAuto.TabStop = true;
            this.rB_MaxXAuto.Tag = "MaxXAuto";
            this.rB_MaxXAuto.UseVisualStyleBackColor = true;
            this.rB_MaxXAuto.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rB_MaxXFest
            // 
            resources.ApplyResources(this.rB_MaxXFest, "rB_MaxXFest");
            this.rB_MaxXFest.Name = "rB_MaxXFest";
            this.rB_MaxXFest.Tag = "MaxXFest";
            this.rB_MaxXFest.UseVisualStyleBackColor = true;
            this.rB_MaxXFest.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tB_XMax
            // 
            resources.ApplyResources(this.tB_XMax, "tB_XMax");
            this.tB_XMax.Name = "tB_XMax";
            this.tB_XMax.Tag = "MaxXFest";
            this.tB_XMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_XMin_KeyPress);
            this.tB_XMax.Leave += new System.EventHandler(this.tB_YMax_Leave);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.fLP_YMax, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.fLP_YMin, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // fLP_YMax
            // 
            this.fLP_YMax.Controls.Add(this.label5);
            this.fLP_YMax.Controls.Add(this.rB_MaxYAuto);
            this.fLP_YMax.Controls.Add(this.rB_MaxYFest);
            this.fLP_YMax.Controls.Add(this.tB_YMax);
            resources.ApplyResources(this.fLP_YMax, "fLP_YMax");
            this.fLP_YMax.Name = "fLP_YMax";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rB_MaxYAuto
            // 
            resources.ApplyResources(this.rB_MaxYAuto, "rB_MaxYAuto");
            this.rB_MaxYAuto.Checked = true;
            this.rB_MaxYAuto.Name = "rB_MaxYAuto";
            this.rB_MaxYAuto.TabStop = true;
            this.rB_MaxYAuto.Tag = "MaxYAuto";
            this.rB_MaxYAuto.UseVisualStyleBackColor = true;
            this.rB_MaxYAuto.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rB_MaxYFest
            // 
            resources.ApplyResources(this.rB_MaxYFest, "rB_MaxYFest");
            this.rB_MaxYFest.Name = "rB_MaxYFest";
            this.rB_MaxYFest.Tag = "MaxYFest";
            this.rB_MaxYFest.UseVisualStyleBackColor = true;
            this.rB_MaxYFest.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tB_YMax
            // 
            resources.ApplyResources(this.tB_YMax, "tB_YMax");
            this.tB_YMax.Name = "tB_YMax";
            this.tB_YMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_XMin_KeyPress);
            this.tB_YMax.Leave += new System.EventHandler(this.tB_YMax_Leave);
            // 
            // fLP_YMin
            // 
            this.fLP_YMin.Controls.Add(this.label4);
            this.fLP_YMin.Controls.Add(this.rB_MinYAuto);
            this.fLP_YMin.Controls.Add(this.rB_MinYFest);
            this.fLP_YMin.Controls.Add(this.tB_YMin);
            resources.ApplyResources(this.fLP_YMin, "fLP_YMin");
            this.fLP_YMin.Name = "fLP_YMin";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rB_MinYAuto
            // 
            resources.ApplyResources(this.rB_MinYAuto, "rB_MinYAuto");
            this.rB_MinYAuto.Checked = true;
            this.rB_MinYAuto.Name = "rB_MinYAuto";
            this.rB_MinYAuto.TabStop = true;
            this.rB_MinYAuto.Tag = "MinYAuto";
            this.rB_MinYAuto.UseVisualStyleBackColor = true;
            this.rB_MinYAuto.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rB_MinYFest
            // 
            resources.ApplyResources(this.rB_MinYFest, "rB_MinYFest");
            this.rB_MinYFest.Name = "rB_MinYFest";
            this.rB_MinYFest.Tag = "MinYFest";
            this.rB_MinYFest.UseVisualStyleBackColor = true;
            this.rB_MinYFest.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tB_YMin
            // 
            resources.ApplyResources(this.tB_YMin, "tB_YMin");
            this.tB_YMin.Name = "tB_YMin";
            this.tB_YMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_XMin_KeyPress);
            this.tB_YMin.Leave += new System.EventHandler(this.tB_YMax_Leave);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.b_click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Abort;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.b_click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.button1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.button2, 2, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // AxisSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "AxisSettings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AxisSettings_FormClosing);
            this.Shown += new System.EventHandler(this.AxisSettings_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.fLP_X_Min.ResumeLayout(false);
            this.fLP_X_Min.PerformLayout();
            this.fLP_X_Max.ResumeLayout(false);
            this.fLP_X_Max.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.fLP_YMax.ResumeLayout(false);
            this.fLP_YMax.PerformLayout();
            this.fLP_YMin.ResumeLayout(false);
            this.fLP_YMin.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rB_MinXAuto;
        private System.Windows.Forms.RadioButton rB_MinXFest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel fLP_X_Min;
        private System.Windows.Forms.FlowLayoutPanel fLP_X_Max;
        private System.Windows.Forms.RadioButton rB_MaxXAuto;
        private System.Windows.Forms.RadioButton rB_MaxXFest;
        private System.Windows.Forms.FlowLayoutPanel fLP_YMax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rB_MaxYAuto;
        private System.Windows.Forms.RadioButton rB_MaxYFest;
        private System.Windows.Forms.FlowLayoutPanel fLP_YMin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rB_MinYAuto;
        private System.Windows.Forms.RadioButton rB_MinYFest;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tB_XMin;
        public System.Windows.Forms.TextBox tB_XMax;
        public System.Windows.Forms.TextBox tB_YMax;
        public System.Windows.Forms.TextBox tB_YMin;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}

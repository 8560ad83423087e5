namespace Curelog_Viewer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._measurmentTabel = new Curelog_Viewer.MeasurmentTabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.b_info = new System.Windows.Forms.Button();
            this.b_Connect = new System.Windows.Forms.Button();
            this.bW_loadMeas = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.b_RefMeas = new System.Windows.Forms.Button();
            this.b_Speichern = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.b_picture = new System.Windows.Forms.Button();
            this.b_Help = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.t_checkdisk = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._measurmentTabel);
            // 
            // _measurmentTabel
            // 
            resources.ApplyResources(this._measurmentTabel, "_measurmentTabel");
            this._measurmentTabel.Name = "_measurmentTabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Curelog_Viewer.Properties.Resources.logo_klfrei;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox1, 3);
            this.pictureBox1.TabStop = false;
            // 
            // b_info
            // 
            resources.ApplyResources(this.b_info, "b_info");
            this.b_info.Name = "b_info";
            this.b_info.UseVisualStyleBackColor = true;
            this.b_info.Click += new System.EventHandler(this.b_info_Click);
            // 
            // b_Connect
            // 
            resources.ApplyResources(this.b_Connect, "b_Connect");
            this.b_Connect.Name = "b_Connect";
            this.b_Connect.UseVisualStyleBackColor = true;
            this.b_Connect.Click += new System.EventHandler(this.b_Connect_Click);
            // 
            // bW_loadMeas
            // 
            this.bW_loadMeas.WorkerReportsProgress = true;
            this.bW_loadMeas.WorkerSupportsCancellation = true;
            this.bW_loadMeas.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bW_loadMeas_DoWork);
            this.bW_loadMeas.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bW_loadMeas_ProgressChanged);
            this.bW_loadMeas.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bW_loadMeas_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.b_Connect, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.b_info, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.b_RefMeas, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.b_Speichern, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SizeChanged += new System.EventHandler(this.tableLayoutPanel1_SizeChanged);
            // 
            // b_RefMeas
            // 
            resources.ApplyResources(this.b_RefMeas, "b_RefMeas");
            this.b_RefMeas.Name = "b_RefMeas";
            this.b_RefMeas.UseVisualStyleBackColor = true;
            this.b_RefMeas.Click += new System.EventHandler(this.B_RefMeas_Click);
            // 
            // b_Speichern
            // 
            resources.ApplyResources(this.b_Speichern, "b_Speichern");
            this.b_Speichern.Name = "b_Speichern";
            this.b_Speichern.UseVisualStyleBackColor = true;
            this.b_Speichern.Click += new System.EventHandler(this.B_Speichern_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.b_picture, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.b_Help, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 3);
            // 
            // b_picture
            // 
            resources.ApplyResources(this.b_picture, "b_picture");
            this.b_picture.Name = "b_picture";
            this.b_picture.UseVisualStyleBackColor = true;
            this.b_picture.Click += new System.EventHandler(this.b_picture_Click);
            // 
            // b_Help
            // 
            resources.ApplyResources(this.b_Help, "b_Help");
            this.b_Help.Name = "b_Help";
            this.b_Help.UseVisualStyleBackColor = true;
            this.b_Help.Click += new System.EventHandler(this.b_Help_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // t_checkdisk
            // 
            this.t_checkdisk.Interval = 1000;
            this.t_checkdisk.Tick += new System.EventHandler(this.t_checkdisk_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Name = "Form1";
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button b_info;
        private System.Windows.Forms.Button b_Connect;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.BackgroundWorker bW_loadMeas;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button b_Help;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button b_picture;
        private System.Windows.Forms.Timer t_checkdisk;
        private MeasurmentTabel _measurmentTabel;
        public System.Windows.Forms.Button b_Speichern;
        public System.Windows.Forms.Button b_RefMeas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}

namespace GalviVio
{
    partial class GalviVio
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
            this.rbshilpi = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbnonshilpi = new System.Windows.Forms.RadioButton();
            this.txtCapex = new System.Windows.Forms.TextBox();
            this.txtCommex = new System.Windows.Forms.TextBox();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.txtSpot = new System.Windows.Forms.TextBox();
            this.txtMf = new System.Windows.Forms.TextBox();
            this.txtDgcx = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btDgcx = new System.Windows.Forms.Button();
            this.btMf = new System.Windows.Forms.Button();
            this.btspot = new System.Windows.Forms.Button();
            this.btCurrency = new System.Windows.Forms.Button();
            this.btcommex = new System.Windows.Forms.Button();
            this.btcapex = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btCapfran = new System.Windows.Forms.Button();
            this.txtCapfran = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btCdsl = new System.Windows.Forms.Button();
            this.txtCdsl = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btNsdl = new System.Windows.Forms.Button();
            this.txtNsdl = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btZendetia = new System.Windows.Forms.Button();
            this.txtZendetia = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.txtDrive = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btDrive = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.WorkerThread = new System.ComponentModel.BackgroundWorker();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbshilpi
            // 
            this.rbshilpi.AutoSize = true;
            this.rbshilpi.Location = new System.Drawing.Point(20, 24);
            this.rbshilpi.Name = "rbshilpi";
            this.rbshilpi.Size = new System.Drawing.Size(82, 17);
            this.rbshilpi.TabIndex = 0;
            this.rbshilpi.TabStop = true;
            this.rbshilpi.Text = "Zendetia Folder";
            this.rbshilpi.UseVisualStyleBackColor = true;
            this.rbshilpi.CheckedChanged += new System.EventHandler(this.rbshilpi_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbnonshilpi);
            this.groupBox1.Controls.Add(this.rbshilpi);
            this.groupBox1.Location = new System.Drawing.Point(33, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 47);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Migration From ";
            // 
            // rbnonshilpi
            // 
            this.rbnonshilpi.AutoSize = true;
            this.rbnonshilpi.Location = new System.Drawing.Point(120, 24);
            this.rbnonshilpi.Name = "rbnonshilpi";
            this.rbnonshilpi.Size = new System.Drawing.Size(105, 17);
            this.rbnonshilpi.TabIndex = 1;
            this.rbnonshilpi.TabStop = true;
            this.rbnonshilpi.Text = "Non Zendetia Folder";
            this.rbnonshilpi.UseVisualStyleBackColor = true;
            this.rbnonshilpi.CheckedChanged += new System.EventHandler(this.rbnonshilpi_CheckedChanged);
            // 
            // txtCapex
            // 
            this.txtCapex.Location = new System.Drawing.Point(129, 19);
            this.txtCapex.Name = "txtCapex";
            this.txtCapex.Size = new System.Drawing.Size(265, 20);
            this.txtCapex.TabIndex = 2;
            // 
            // txtCommex
            // 
            this.txtCommex.Location = new System.Drawing.Point(129, 45);
            this.txtCommex.Name = "txtCommex";
            this.txtCommex.Size = new System.Drawing.Size(265, 20);
            this.txtCommex.TabIndex = 3;
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(129, 71);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(265, 20);
            this.txtCurrency.TabIndex = 4;
            // 
            // txtSpot
            // 
            this.txtSpot.Location = new System.Drawing.Point(129, 97);
            this.txtSpot.Name = "txtSpot";
            this.txtSpot.Size = new System.Drawing.Size(265, 20);
            this.txtSpot.TabIndex = 5;
            // 
            // txtMf
            // 
            this.txtMf.Location = new System.Drawing.Point(129, 123);
            this.txtMf.Name = "txtMf";
            this.txtMf.Size = new System.Drawing.Size(265, 20);
            this.txtMf.TabIndex = 6;
            // 
            // txtDgcx
            // 
            this.txtDgcx.Location = new System.Drawing.Point(129, 149);
            this.txtDgcx.Name = "txtDgcx";
            this.txtDgcx.Size = new System.Drawing.Size(265, 20);
            this.txtDgcx.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btDgcx);
            this.groupBox2.Controls.Add(this.btMf);
            this.groupBox2.Controls.Add(this.btspot);
            this.groupBox2.Controls.Add(this.btCurrency);
            this.groupBox2.Controls.Add(this.btcommex);
            this.groupBox2.Controls.Add(this.btcapex);
            this.groupBox2.Controls.Add(this.txtDgcx);
            this.groupBox2.Controls.Add(this.txtMf);
            this.groupBox2.Controls.Add(this.txtSpot);
            this.groupBox2.Controls.Add(this.txtCurrency);
            this.groupBox2.Controls.Add(this.txtCommex);
            this.groupBox2.Controls.Add(this.txtCapex);
            this.groupBox2.Location = new System.Drawing.Point(55, 207);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(432, 187);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source  Folder [ for Migration Only ]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Dgcx";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "MF";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Spot";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(46, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Currency";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Commex";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Capex";
            // 
            // btDgcx
            // 
            this.btDgcx.Location = new System.Drawing.Point(398, 146);
            this.btDgcx.Name = "btDgcx";
            this.btDgcx.Size = new System.Drawing.Size(25, 23);
            this.btDgcx.TabIndex = 12;
            this.btDgcx.Text = "....";
            this.btDgcx.UseVisualStyleBackColor = true;
            this.btDgcx.Click += new System.EventHandler(this.btDgcx_Click);
            // 
            // btMf
            // 
            this.btMf.Location = new System.Drawing.Point(398, 121);
            this.btMf.Name = "btMf";
            this.btMf.Size = new System.Drawing.Size(25, 23);
            this.btMf.TabIndex = 12;
            this.btMf.Text = "....";
            this.btMf.UseVisualStyleBackColor = true;
            this.btMf.Click += new System.EventHandler(this.btMf_Click);
            // 
            // btspot
            // 
            this.btspot.Location = new System.Drawing.Point(398, 97);
            this.btspot.Name = "btspot";
            this.btspot.Size = new System.Drawing.Size(25, 23);
            this.btspot.TabIndex = 11;
            this.btspot.Text = "....";
            this.btspot.UseVisualStyleBackColor = true;
            this.btspot.Click += new System.EventHandler(this.btspot_Click);
            // 
            // btCurrency
            // 
            this.btCurrency.Location = new System.Drawing.Point(398, 68);
            this.btCurrency.Name = "btCurrency";
            this.btCurrency.Size = new System.Drawing.Size(25, 23);
            this.btCurrency.TabIndex = 10;
            this.btCurrency.Text = "....";
            this.btCurrency.UseVisualStyleBackColor = true;
            this.btCurrency.Click += new System.EventHandler(this.btCurrency_Click);
            // 
            // btcommex
            // 
            this.btcommex.Location = new System.Drawing.Point(398, 42);
            this.btcommex.Name = "btcommex";
            this.btcommex.Size = new System.Drawing.Size(25, 23);
            this.btcommex.TabIndex = 9;
            this.btcommex.Text = "....";
            this.btcommex.UseVisualStyleBackColor = true;
            this.btcommex.Click += new System.EventHandler(this.btcommex_Click);
            // 
            // btcapex
            // 
            this.btcapex.Location = new System.Drawing.Point(398, 19);
            this.btcapex.Name = "btcapex";
            this.btcapex.Size = new System.Drawing.Size(25, 23);
            this.btcapex.TabIndex = 8;
            this.btcapex.Text = "....";
            this.btcapex.UseVisualStyleBackColor = true;
            this.btcapex.Click += new System.EventHandler(this.btcapex_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.btCapfran);
            this.groupBox5.Controls.Add(this.txtCapfran);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.btCdsl);
            this.groupBox5.Controls.Add(this.txtCdsl);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.btNsdl);
            this.groupBox5.Controls.Add(this.txtNsdl);
            this.groupBox5.Location = new System.Drawing.Point(64, 468);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(432, 119);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Source Folder[For Migration Only]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(46, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "CapFran";
            // 
            // btCapfran
            // 
            this.btCapfran.Location = new System.Drawing.Point(398, 82);
            this.btCapfran.Name = "btCapfran";
            this.btCapfran.Size = new System.Drawing.Size(25, 23);
            this.btCapfran.TabIndex = 21;
            this.btCapfran.Text = "....";
            this.btCapfran.UseVisualStyleBackColor = true;
            this.btCapfran.Click += new System.EventHandler(this.btCapfran_Click);
            // 
            // txtCapfran
            // 
            this.txtCapfran.Location = new System.Drawing.Point(129, 82);
            this.txtCapfran.Name = "txtCapfran";
            this.txtCapfran.Size = new System.Drawing.Size(265, 20);
            this.txtCapfran.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(46, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(27, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Cdsl";
            // 
            // btCdsl
            // 
            this.btCdsl.Location = new System.Drawing.Point(398, 56);
            this.btCdsl.Name = "btCdsl";
            this.btCdsl.Size = new System.Drawing.Size(25, 23);
            this.btCdsl.TabIndex = 18;
            this.btCdsl.Text = "....";
            this.btCdsl.UseVisualStyleBackColor = true;
            this.btCdsl.Click += new System.EventHandler(this.btCdsl_Click);
            // 
            // txtCdsl
            // 
            this.txtCdsl.Location = new System.Drawing.Point(129, 56);
            this.txtCdsl.Name = "txtCdsl";
            this.txtCdsl.Size = new System.Drawing.Size(265, 20);
            this.txtCdsl.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(46, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Nsdl";
            // 
            // btNsdl
            // 
            this.btNsdl.Location = new System.Drawing.Point(398, 29);
            this.btNsdl.Name = "btNsdl";
            this.btNsdl.Size = new System.Drawing.Size(25, 23);
            this.btNsdl.TabIndex = 15;
            this.btNsdl.Text = "....";
            this.btNsdl.UseVisualStyleBackColor = true;
            this.btNsdl.Click += new System.EventHandler(this.btNsdl_Click);
            // 
            // txtNsdl
            // 
            this.txtNsdl.Location = new System.Drawing.Point(129, 30);
            this.txtNsdl.Name = "txtNsdl";
            this.txtNsdl.Size = new System.Drawing.Size(265, 20);
            this.txtNsdl.TabIndex = 14;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btZendetia);
            this.groupBox3.Controls.Add(this.txtZendetia);
            this.groupBox3.Location = new System.Drawing.Point(55, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(432, 43);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Source  Folder [ for Migration Only ]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Zendetia Folder";
            // 
            // btZendetia
            // 
            this.btZendetia.Location = new System.Drawing.Point(398, 15);
            this.btZendetia.Name = "btZendetia";
            this.btZendetia.Size = new System.Drawing.Size(25, 23);
            this.btZendetia.TabIndex = 9;
            this.btZendetia.Text = "....";
            this.btZendetia.UseVisualStyleBackColor = true;
            this.btZendetia.Click += new System.EventHandler(this.btZendetia_Click);
            // 
            // txtZendetia
            // 
            this.txtZendetia.Location = new System.Drawing.Point(129, 17);
            this.txtZendetia.Name = "txtZendetia";
            this.txtZendetia.Size = new System.Drawing.Size(265, 20);
            this.txtZendetia.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnStart.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnStart.Location = new System.Drawing.Point(234, 439);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 11;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtDrive
            // 
            this.txtDrive.Location = new System.Drawing.Point(416, 29);
            this.txtDrive.Name = "txtDrive";
            this.txtDrive.ReadOnly = true;
            this.txtDrive.Size = new System.Drawing.Size(80, 20);
            this.txtDrive.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(324, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Target Folder";
            // 
            // btDrive
            // 
            this.btDrive.Location = new System.Drawing.Point(502, 26);
            this.btDrive.Name = "btDrive";
            this.btDrive.Size = new System.Drawing.Size(25, 23);
            this.btDrive.TabIndex = 15;
            this.btDrive.Text = "....";
            this.btDrive.UseVisualStyleBackColor = true;
            this.btDrive.Click += new System.EventHandler(this.btDrive_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.progressBar1.ForeColor = System.Drawing.Color.DarkOrange;
            this.progressBar1.Location = new System.Drawing.Point(45, 423);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(473, 10);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label9.Location = new System.Drawing.Point(137, 391);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(280, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "                                                                                           ";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WorkerThread
            // 
            this.WorkerThread.WorkerReportsProgress = true;
            this.WorkerThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WorkerThread_DoWork);
            this.WorkerThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.WorkerThread_ProgressChanged);
            this.WorkerThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WorkerThread_RunWorkerCompleted);
            // 
            // progressBar2
            // 
            this.progressBar2.BackColor = System.Drawing.Color.DarkBlue;
            this.progressBar2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.progressBar2.Location = new System.Drawing.Point(45, 407);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(473, 10);
            this.progressBar2.TabIndex = 18;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(341, 97);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(186, 17);
            this.checkBox1.TabIndex = 19;
            this.checkBox1.Text = "Download Fresh QRP from Server";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Location = new System.Drawing.Point(40, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(277, 43);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Action";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3.Location = new System.Drawing.Point(169, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(100, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "New Installation";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton2.Location = new System.Drawing.Point(83, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(68, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Migration";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton1.Location = new System.Drawing.Point(8, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Update";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(341, 73);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(92, 17);
            this.checkBox2.TabIndex = 21;
            this.checkBox2.Text = "SQL Products";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // GalviVio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 468);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btDrive);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDrive);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "GalviVio";
            this.Text = "GalviVio Ver Year 2023";
            this.Load += new System.EventHandler(this.GalviVio_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbshilpi;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbnonshilpi;
        private System.Windows.Forms.TextBox txtCapex;
        private System.Windows.Forms.TextBox txtCommex;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.TextBox txtSpot;
        private System.Windows.Forms.TextBox txtMf;
        private System.Windows.Forms.TextBox txtDgcx;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtZendetia;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btDgcx;
        private System.Windows.Forms.Button btMf;
        private System.Windows.Forms.Button btspot;
        private System.Windows.Forms.Button btCurrency;
        private System.Windows.Forms.Button btcommex;
        private System.Windows.Forms.Button btcapex;
        private System.Windows.Forms.Button btZendetia;
        private System.Windows.Forms.TextBox txtDrive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btDrive;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label9;
        private System.ComponentModel.BackgroundWorker WorkerThread;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btNsdl;
        private System.Windows.Forms.TextBox txtNsdl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btCdsl;
        private System.Windows.Forms.TextBox txtCdsl;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btCapfran;
        private System.Windows.Forms.TextBox txtCapfran;
    }
}

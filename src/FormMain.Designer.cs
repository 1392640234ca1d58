namespace dummyReader
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxInstance;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageRun;
        private Telerik.WinControls.UI.RadPageViewPage radPageSetup;
        private Telerik.WinControls.UI.RadButton radButtonTestDBConnect;
        private Telerik.WinControls.UI.RadButton radButtonReadNow;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.ImageList imageListStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton radButtonGetDBInfo;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private System.Windows.Forms.Label label3;
        private Telerik.WinControls.UI.RadPageViewPage radPageStats;
        public System.Windows.Forms.TextBox textBoxStatsPassword;
        public System.Windows.Forms.TextBox textBoxStatsLogin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDownGamestartAdjust;
        private Telerik.WinControls.UI.RadGridView gridLeagues;
        private System.Windows.Forms.CheckBox checkBoxOnairTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateTimePickerExpiry;
        private System.Windows.Forms.DateTimePicker dateTimePickerOnAir;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        public System.Windows.Forms.TextBox textBoxStatsURL;
        private System.Windows.Forms.Label label14;
        private Telerik.WinControls.UI.RadPageViewPage radPageLeagues;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownMySQLPort;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Timer timerTestDatabase;
        private System.ComponentModel.BackgroundWorker bgWorkerTestDatabase;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridLeaguesDataColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxInstance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownMySQLPort = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radButtonGetDBInfo = new Telerik.WinControls.UI.RadButton();
            this.radButtonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.radPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonReadNow = new Telerik.WinControls.UI.RadButton();
            this.radPageLeagues = new Telerik.WinControls.UI.RadPageViewPage();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.gridLeagues = new Telerik.WinControls.UI.RadGridView();
            this.radPageStats = new Telerik.WinControls.UI.RadPageViewPage();
            this.textBoxStatsURL = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.checkBoxOnairTime = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePickerExpiry = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOnAir = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownGamestartAdjust = new System.Windows.Forms.NumericUpDown();
            this.textBoxStatsPassword = new System.Windows.Forms.TextBox();
            this.textBoxStatsLogin = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.timerTestDatabase = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerTestDatabase = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMySQLPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTestDBConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewMain)).BeginInit();
            this.radPageViewMain.SuspendLayout();
            this.radPageRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReadNow)).BeginInit();
            this.radPageLeagues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues.MasterTemplate)).BeginInit();
            this.radPageStats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamestartAdjust)).BeginInit();
            this.radPageSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(28, 50);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(444, 137);
            this.textBoxStatus.TabIndex = 0;
            this.textBoxStatus.TabStop = false;
            // 
            // radButtonPlayPause
            // 
            this.radButtonPlayPause.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButtonPlayPause.ImageIndex = 3;
            this.radButtonPlayPause.ImageList = this.imageListControls;
            this.radButtonPlayPause.Location = new System.Drawing.Point(239, 51);
            this.radButtonPlayPause.Name = "radButtonPlayPause";
            // 
            // 
            // 
            this.radButtonPlayPause.RootElement.ControlBounds = new System.Drawing.Rectangle(239, 51, 110, 24);
            this.radButtonPlayPause.Size = new System.Drawing.Size(34, 37);
            this.radButtonPlayPause.TabIndex = 1;
            this.radButtonPlayPause.Click += new System.EventHandler(this.radButtonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.SetKeyName(0, "");
            this.imageListControls.Images.SetKeyName(1, "");
            this.imageListControls.Images.SetKeyName(2, "");
            this.imageListControls.Images.SetKeyName(3, "");
            this.imageListControls.Images.SetKeyName(4, "");
            // 
            // textBoxClock
            // 
            this.textBoxClock.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClock.Location = new System.Drawing.Point(28, 47);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(161, 44);
            this.textBoxClock.TabIndex = 0;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxInstance);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(8, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(513, 64);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Instance";
            // 
            // textBoxInstance
            // 
            this.textBoxInstance.BackColor = System.Drawing.Color.White;
            this.textBoxInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInstance.Location = new System.Drawing.Point(77, 24);
            this.textBoxInstance.Name = "textBoxInstance";
            this.textBoxInstance.Size = new System.Drawing.Size(296, 22);
            this.textBoxInstance.TabIndex = 34;
            this.textBoxInstance.TextChanged += new System.EventHandler(this.textBoxInstance_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 16);
            this.label1.TabIndex = 35;
            this.label1.Text = "Name";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxContentGroup);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(7, 253);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 59);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Flow";
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.Enabled = false;
            this.comboBoxContentGroup.FormattingEnabled = true;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(108, 22);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(266, 24);
            this.comboBoxContentGroup.Sorted = true;
            this.comboBoxContentGroup.TabIndex = 16;
            this.comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentGroup_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Content Group";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(12, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Read every";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(160, 109);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "seconds";
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.BackColor = System.Drawing.Color.White;
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(92, 107);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(67, 21);
            this.numericUpDownDatafeedInterval.TabIndex = 3;
            this.numericUpDownDatafeedInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownMySQLPort);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.textBoxFlowURL);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.radButtonGetDBInfo);
            this.groupBox3.Controls.Add(this.radButtonTestDBConnect);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(7, 73);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(514, 174);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MySQL";
            // 
            // numericUpDownMySQLPort
            // 
            this.numericUpDownMySQLPort.Location = new System.Drawing.Point(428, 22);
            this.numericUpDownMySQLPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMySQLPort.Name = "numericUpDownMySQLPort";
            this.numericUpDownMySQLPort.Size = new System.Drawing.Size(72, 22);
            this.numericUpDownMySQLPort.TabIndex = 5;
            this.numericUpDownMySQLPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMySQLPort.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            this.numericUpDownMySQLPort.ValueChanged += new System.EventHandler(this.numericUpDownMySQLPort_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(390, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 16);
            this.label17.TabIndex = 44;
            this.label17.Text = "Port";
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.BackColor = System.Drawing.Color.White;
            this.textBoxFlowURL.Location = new System.Drawing.Point(78, 21);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(296, 22);
            this.textBoxFlowURL.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 41;
            this.label2.Text = "Flow URL";
            // 
            // radButtonGetDBInfo
            // 
            this.radButtonGetDBInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButtonGetDBInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonGetDBInfo.Location = new System.Drawing.Point(393, 64);
            this.radButtonGetDBInfo.Name = "radButtonGetDBInfo";
            // 
            // 
            // 
            this.radButtonGetDBInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(393, 64, 110, 24);
            this.radButtonGetDBInfo.Size = new System.Drawing.Size(107, 37);
            this.radButtonGetDBInfo.TabIndex = 5;
            this.radButtonGetDBInfo.Text = "Get DB Info from Flow URL";
            this.radButtonGetDBInfo.TextWrap = true;
            this.radButtonGetDBInfo.Click += new System.EventHandler(this.radButtonGetDBInfo_Click);
            // 
            // radButtonTestDBConnect
            // 
            this.radButtonTestDBConnect.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButtonTestDBConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonTestDBConnect.Location = new System.Drawing.Point(393, 122);
            this.radButtonTestDBConnect.Name = "radButtonTestDBConnect";
            // 
            // 
            // 
            this.radButtonTestDBConnect.RootElement.ControlBounds = new System.Drawing.Rectangle(393, 122, 110, 24);
            this.radButtonTestDBConnect.Size = new System.Drawing.Size(107, 37);
            this.radButtonTestDBConnect.TabIndex = 37;
            this.radButtonTestDBConnect.Text = "Test Connection";
            this.radButtonTestDBConnect.Click += new System.EventHandler(this.radButtonTestDBConnect_Click);
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(78, 79);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(296, 22);
            this.textBoxMysqlDatabase.TabIndex = 2;
            this.textBoxMysqlDatabase.TextChanged += new System.EventHandler(this.textBoxMysqlDatabase_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(9, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Database";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(78, 137);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(296, 22);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.Text = "<password>";
            this.textBoxMysqlPassword.TextChanged += new System.EventHandler(this.textBoxMysqlPassword_TextChanged);
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(78, 108);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(296, 22);
            this.textBoxMysqlUserid.TabIndex = 3;
            this.textBoxMysqlUserid.TextChanged += new System.EventHandler(this.textBoxMysqlUserid_TextChanged);
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlServer.Location = new System.Drawing.Point(78, 50);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(296, 22);
            this.textBoxMysqlServer.TabIndex = 1;
            this.textBoxMysqlServer.TextChanged += new System.EventHandler(this.textBoxMysqlServer_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Userid";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Password";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "Server";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(60, 421);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 24);
            this.label10.TabIndex = 5;
            this.label10.Text = "Database Connection";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxDBStatus.ErrorImage = null;
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(22, 417);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDBStatus.TabIndex = 7;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // radPageViewMain
            // 
            this.radPageViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radPageViewMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPageViewMain.Controls.Add(this.radPageRun);
            this.radPageViewMain.Controls.Add(this.radPageLeagues);
            this.radPageViewMain.Controls.Add(this.radPageStats);
            this.radPageViewMain.Controls.Add(this.radPageSetup);
            this.radPageViewMain.DefaultPage = this.radPageRun;
            this.radPageViewMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPageViewMain.Location = new System.Drawing.Point(0, 0);
            this.radPageViewMain.Name = "radPageViewMain";
            // 
            // 
            // 
            this.radPageViewMain.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 400, 300);
            this.radPageViewMain.SelectedPage = this.radPageSetup;
            this.radPageViewMain.Size = new System.Drawing.Size(551, 407);
            this.radPageViewMain.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewMain.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageRun
            // 
            this.radPageRun.Controls.Add(this.radGroupBox2);
            this.radPageRun.Controls.Add(this.radGroupBox1);
            this.radPageRun.ItemSize = new System.Drawing.SizeF(41F, 28F);
            this.radPageRun.Location = new System.Drawing.Point(10, 37);
            this.radPageRun.Name = "radPageRun";
            this.radPageRun.Size = new System.Drawing.Size(530, 359);
            this.radPageRun.Text = "Run";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radGroupBox2.Controls.Add(this.textBoxStatus);
            this.radGroupBox2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox2.HeaderText = "Status";
            this.radGroupBox2.Location = new System.Drawing.Point(13, 135);
            this.radGroupBox2.Name = "radGroupBox2";
            // 
            // 
            // 
            this.radGroupBox2.RootElement.ControlBounds = new System.Drawing.Rectangle(13, 135, 200, 100);
            this.radGroupBox2.Size = new System.Drawing.Size(504, 210);
            this.radGroupBox2.TabIndex = 9;
            this.radGroupBox2.Text = "Status";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radGroupBox1.Controls.Add(this.radButtonReadNow);
            this.radGroupBox1.Controls.Add(this.textBoxClock);
            this.radGroupBox1.Controls.Add(this.radButtonPlayPause);
            this.radGroupBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "Countdown";
            this.radGroupBox1.Location = new System.Drawing.Point(13, 15);
            this.radGroupBox1.Name = "radGroupBox1";
            // 
            // 
            // 
            this.radGroupBox1.RootElement.ControlBounds = new System.Drawing.Rectangle(13, 15, 200, 100);
            this.radGroupBox1.Size = new System.Drawing.Size(504, 114);
            this.radGroupBox1.TabIndex = 8;
            this.radGroupBox1.Text = "Countdown";
            // 
            // radButtonReadNow
            // 
            this.radButtonReadNow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButtonReadNow.Enabled = false;
            this.radButtonReadNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonReadNow.Location = new System.Drawing.Point(338, 50);
            this.radButtonReadNow.Name = "radButtonReadNow";
            // 
            // 
            // 
            this.radButtonReadNow.RootElement.ControlBounds = new System.Drawing.Rectangle(338, 50, 110, 24);
            this.radButtonReadNow.Size = new System.Drawing.Size(134, 38);
            this.radButtonReadNow.TabIndex = 38;
            this.radButtonReadNow.Text = "Read Now";
            this.radButtonReadNow.Click += new System.EventHandler(this.radButtonReadNow_Click);
            // 
            // radPageLeagues
            // 
            this.radPageLeagues.Controls.Add(this.radTextBox1);
            this.radPageLeagues.Controls.Add(this.gridLeagues);
            this.radPageLeagues.ItemSize = new System.Drawing.SizeF(68F, 28F);
            this.radPageLeagues.Location = new System.Drawing.Point(10, 37);
            this.radPageLeagues.Name = "radPageLeagues";
            this.radPageLeagues.Size = new System.Drawing.Size(530, 359);
            this.radPageLeagues.Text = "Leagues";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBox1.Location = new System.Drawing.Point(258, 5);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.RootElement.StretchVertically = true;
            this.radTextBox1.Size = new System.Drawing.Size(264, 62);
            this.radTextBox1.TabIndex = 41;
            this.radTextBox1.Text = "Example leagues: BUND, CFB, CBK, CFL, CHLG, EPL, LIGA, MLS, NATL_WCUP, NBA, NFL, " +
    "NHL, MLB, SERI";
            // 
            // gridLeagues
            // 
            this.gridLeagues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridLeagues.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridLeagues.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridLeagues.Location = new System.Drawing.Point(9, 5);
            // 
            // gridLeagues
            // 
            this.gridLeagues.MasterTemplate.AllowColumnReorder = false;
            this.gridLeagues.MasterTemplate.AllowColumnResize = false;
            this.gridLeagues.MasterTemplate.AllowRowResize = false;
            gridLeaguesDataColumn.HeaderText = "Leagues";
            gridLeaguesDataColumn.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridLeaguesDataColumn.Name = "column1";
            gridLeaguesDataColumn.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            gridLeaguesDataColumn.Width = 200;
            this.gridLeagues.MasterTemplate.Columns.Add(gridLeaguesDataColumn);
            this.gridLeagues.MasterTemplate.EnableGrouping = false;
            sortDescriptor1.PropertyName = "column1";
            this.gridLeagues.MasterTemplate.SortDescriptors.Add(sortDescriptor1);
            this.gridLeagues.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridLeagues.Name = "gridLeagues";
            // 
            // 
            // 
            this.gridLeagues.RootElement.ControlBounds = new System.Drawing.Rectangle(9, 5, 240, 150);
            this.gridLeagues.Size = new System.Drawing.Size(238, 348);
            this.gridLeagues.TabIndex = 40;
            // 
            // radPageStats
            // 
            this.radPageStats.Controls.Add(this.textBoxStatsURL);
            this.radPageStats.Controls.Add(this.label14);
            this.radPageStats.Controls.Add(this.label13);
            this.radPageStats.Controls.Add(this.comboBoxFormat);
            this.radPageStats.Controls.Add(this.checkBoxOnairTime);
            this.radPageStats.Controls.Add(this.label12);
            this.radPageStats.Controls.Add(this.dateTimePickerExpiry);
            this.radPageStats.Controls.Add(this.dateTimePickerOnAir);
            this.radPageStats.Controls.Add(this.label11);
            this.radPageStats.Controls.Add(this.numericUpDownGamestartAdjust);
            this.radPageStats.Controls.Add(this.textBoxStatsPassword);
            this.radPageStats.Controls.Add(this.textBoxStatsLogin);
            this.radPageStats.Controls.Add(this.label15);
            this.radPageStats.Controls.Add(this.label5);
            this.radPageStats.Controls.Add(this.label16);
            this.radPageStats.Controls.Add(this.label9);
            this.radPageStats.Controls.Add(this.numericUpDownDatafeedInterval);
            this.radPageStats.ItemSize = new System.Drawing.SizeF(47F, 28F);
            this.radPageStats.Location = new System.Drawing.Point(10, 37);
            this.radPageStats.Name = "radPageStats";
            this.radPageStats.Size = new System.Drawing.Size(530, 359);
            this.radPageStats.Text = "Stats";
            // 
            // textBoxStatsURL
            // 
            this.textBoxStatsURL.BackColor = System.Drawing.Color.White;
            this.textBoxStatsURL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxStatsURL.Location = new System.Drawing.Point(94, 11);
            this.textBoxStatsURL.Name = "textBoxStatsURL";
            this.textBoxStatsURL.Size = new System.Drawing.Size(351, 21);
            this.textBoxStatsURL.TabIndex = 0;
            this.textBoxStatsURL.TextChanged += new System.EventHandler(this.textBoxStatsURL_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(12, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 16);
            this.label14.TabIndex = 48;
            this.label14.Text = "Stats URL";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(12, 244);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 16);
            this.label13.TabIndex = 46;
            this.label13.Text = "Format";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.FormattingEnabled = true;
            this.comboBoxFormat.Location = new System.Drawing.Point(112, 241);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(159, 23);
            this.comboBoxFormat.TabIndex = 8;
            this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
            // 
            // checkBoxOnairTime
            // 
            this.checkBoxOnairTime.AutoSize = true;
            this.checkBoxOnairTime.Location = new System.Drawing.Point(15, 171);
            this.checkBoxOnairTime.Name = "checkBoxOnairTime";
            this.checkBoxOnairTime.Size = new System.Drawing.Size(97, 20);
            this.checkBoxOnairTime.TabIndex = 5;
            this.checkBoxOnairTime.Text = "On-air Time";
            this.checkBoxOnairTime.UseVisualStyleBackColor = true;
            this.checkBoxOnairTime.CheckedChanged += new System.EventHandler(this.checkBoxOnairTime_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 209);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 16);
            this.label12.TabIndex = 44;
            this.label12.Text = "Expiry Time";
            // 
            // dateTimePickerExpiry
            // 
            this.dateTimePickerExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerExpiry.Location = new System.Drawing.Point(112, 205);
            this.dateTimePickerExpiry.Name = "dateTimePickerExpiry";
            this.dateTimePickerExpiry.ShowUpDown = true;
            this.dateTimePickerExpiry.Size = new System.Drawing.Size(112, 21);
            this.dateTimePickerExpiry.TabIndex = 7;
            this.dateTimePickerExpiry.ValueChanged += new System.EventHandler(this.dateTimePickerExpiry_ValueChanged);
            // 
            // dateTimePickerOnAir
            // 
            this.dateTimePickerOnAir.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOnAir.Location = new System.Drawing.Point(112, 170);
            this.dateTimePickerOnAir.Name = "dateTimePickerOnAir";
            this.dateTimePickerOnAir.ShowUpDown = true;
            this.dateTimePickerOnAir.Size = new System.Drawing.Size(112, 21);
            this.dateTimePickerOnAir.TabIndex = 6;
            this.dateTimePickerOnAir.ValueChanged += new System.EventHandler(this.dateTimePickerOnAir_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(196, 16);
            this.label11.TabIndex = 39;
            this.label11.Text = "Timezone Adjust Relative to ET";
            // 
            // numericUpDownGamestartAdjust
            // 
            this.numericUpDownGamestartAdjust.Location = new System.Drawing.Point(210, 138);
            this.numericUpDownGamestartAdjust.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownGamestartAdjust.Minimum = new decimal(new int[] {
            23,
            0,
            0,
            -2147483648});
            this.numericUpDownGamestartAdjust.Name = "numericUpDownGamestartAdjust";
            this.numericUpDownGamestartAdjust.Size = new System.Drawing.Size(52, 21);
            this.numericUpDownGamestartAdjust.TabIndex = 4;
            this.numericUpDownGamestartAdjust.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGamestartAdjust.ValueChanged += new System.EventHandler(this.numericUpDownGamestartAdjust_ValueChanged);
            // 
            // textBoxStatsPassword
            // 
            this.textBoxStatsPassword.BackColor = System.Drawing.Color.White;
            this.textBoxStatsPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxStatsPassword.Location = new System.Drawing.Point(94, 71);
            this.textBoxStatsPassword.Name = "textBoxStatsPassword";
            this.textBoxStatsPassword.PasswordChar = '*';
            this.textBoxStatsPassword.Size = new System.Drawing.Size(235, 21);
            this.textBoxStatsPassword.TabIndex = 2;
            this.textBoxStatsPassword.Text = "<password>";
            this.textBoxStatsPassword.TextChanged += new System.EventHandler(this.textBoxStatsPassword_TextChanged);
            // 
            // textBoxStatsLogin
            // 
            this.textBoxStatsLogin.BackColor = System.Drawing.Color.White;
            this.textBoxStatsLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxStatsLogin.Location = new System.Drawing.Point(94, 42);
            this.textBoxStatsLogin.Name = "textBoxStatsLogin";
            this.textBoxStatsLogin.Size = new System.Drawing.Size(235, 21);
            this.textBoxStatsLogin.TabIndex = 1;
            this.textBoxStatsLogin.TextChanged += new System.EventHandler(this.textBoxStatsLogin_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(12, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 36;
            this.label5.Text = "Userid";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(12, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 16);
            this.label9.TabIndex = 37;
            this.label9.Text = "Password";
            // 
            // radPageSetup
            // 
            this.radPageSetup.Controls.Add(this.groupBox5);
            this.radPageSetup.Controls.Add(this.groupBox1);
            this.radPageSetup.Controls.Add(this.groupBox3);
            this.radPageSetup.ItemSize = new System.Drawing.SizeF(52F, 28F);
            this.radPageSetup.Location = new System.Drawing.Point(10, 37);
            this.radPageSetup.Name = "radPageSetup";
            this.radPageSetup.Size = new System.Drawing.Size(530, 359);
            this.radPageSetup.Text = "Setup";
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "green_light.png");
            this.imageListStatus.Images.SetKeyName(1, "red_light.png");
            // 
            // timerTestDatabase
            // 
            this.timerTestDatabase.Interval = 300000;
            this.timerTestDatabase.Tick += new System.EventHandler(this.timerTestDatabase_Tick);
            // 
            // bgWorkerTestDatabase
            // 
            this.bgWorkerTestDatabase.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerTestDatabase_DoWork);
            this.bgWorkerTestDatabase.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerTestDatabase_RunWorkerCompleted);
            // 
            // FormMain
            // 
            this.AcceptButton = this.radButtonReadNow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(550, 457);
            this.Controls.Add(this.radPageViewMain);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.label10);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Stats Reader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMySQLPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTestDBConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewMain)).EndInit();
            this.radPageViewMain.ResumeLayout(false);
            this.radPageRun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReadNow)).EndInit();
            this.radPageLeagues.ResumeLayout(false);
            this.radPageLeagues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeagues)).EndInit();
            this.radPageStats.ResumeLayout(false);
            this.radPageStats.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamestartAdjust)).EndInit();
            this.radPageSetup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace CalnoLia
{
    partial class Form1
    {
        private System.ComponentModel.IContainer? components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            SplitMenuPanel = new TableLayoutPanel();
            panel1 = new Panel();
            HeaderLayoutPanel = new TableLayoutPanel();
            cmb_ComPort = new ComboBox();
            btn_ComSetting = new Button();
            btn_ComStart = new Button();
            btn_exit_secret_mode = new Button();
            txt_ComPortStatus = new TextBox();
            progressBar1 = new ProgressBar();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            Tab1_LayoutPanel = new TableLayoutPanel();
            tabPage2 = new TabPage();
            SplitHorizontalPanel = new TableLayoutPanel();
            SplitGraphAreaPanel = new TableLayoutPanel();
            SlaveStatusPanel = new TableLayoutPanel();
            btn_LatestPlot = new Button();
            cmb_SlaveID = new ComboBox();
            lbl_Tab2DeviceName = new Label();
            SplitTableAreaPanel = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            btn_OrderFullyOpen = new Button();
            radioBtn_SelectCh2 = new RadioButton();
            btn_OrderFullyClose = new Button();
            radioBtn_SelectCh1 = new RadioButton();
            btn_OrderOrigin = new Button();
            tabPage3 = new TabPage();
            Tab3_SplitHorizontalPanel = new TableLayoutPanel();
            Tab3_SplitVertical = new TableLayoutPanel();
            systemConfigGrid = new DataGridView();
            groupBox_LogArea = new GroupBox();
            CommLogPanel_Vertical = new TableLayoutPanel();
            Tab3_SplitLogPanel = new TableLayoutPanel();
            chkBox_SaveNormalLog = new CheckBox();
            btn_LogSave = new Button();
            btn_LogClear = new Button();
            txtBox_ModbusLog = new TextBox();
            pictureBox1 = new PictureBox();
            OptionSettingPanel = new TableLayoutPanel();
            panel2 = new Panel();
            btn_SoftwareVersion = new Button();
            groupBox_DataStoreSetting = new GroupBox();
            lbl_tips = new Label();
            groupBox_CsvDirectory = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            txtBox_StorePath = new TextBox();
            btn_SelectPath = new Button();
            groupBox_RecordingTime = new GroupBox();
            RecordingPeriodLayoutPanel = new TableLayoutPanel();
            radioBtn_Period_Unlimited = new RadioButton();
            radioBtn_Period_120days = new RadioButton();
            radioBtn_Period_90days = new RadioButton();
            radioBtn_Period_60days = new RadioButton();
            radioBtn_Period_30days = new RadioButton();
            radioBtn_Period_1week = new RadioButton();
            groupBox_StorePeriod = new GroupBox();
            StoreIntervalLayoutPanel = new TableLayoutPanel();
            radioBtn_Interval_60s = new RadioButton();
            radioBtn_Interval_30s = new RadioButton();
            radioBtn_Interval_10s = new RadioButton();
            radioBtn_Interval_5s = new RadioButton();
            radioBtn_Interval_1s = new RadioButton();
            SplitMenuPanel.SuspendLayout();
            panel1.SuspendLayout();
            HeaderLayoutPanel.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SplitHorizontalPanel.SuspendLayout();
            SplitGraphAreaPanel.SuspendLayout();
            SlaveStatusPanel.SuspendLayout();
            SplitTableAreaPanel.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tabPage3.SuspendLayout();
            Tab3_SplitHorizontalPanel.SuspendLayout();
            Tab3_SplitVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)systemConfigGrid).BeginInit();
            groupBox_LogArea.SuspendLayout();
            CommLogPanel_Vertical.SuspendLayout();
            Tab3_SplitLogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            OptionSettingPanel.SuspendLayout();
            panel2.SuspendLayout();
            groupBox_DataStoreSetting.SuspendLayout();
            groupBox_CsvDirectory.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox_RecordingTime.SuspendLayout();
            RecordingPeriodLayoutPanel.SuspendLayout();
            groupBox_StorePeriod.SuspendLayout();
            StoreIntervalLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // SplitMenuPanel
            // 
            SplitMenuPanel.ColumnCount = 1;
            SplitMenuPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            SplitMenuPanel.Controls.Add(panel1, 0, 0);
            SplitMenuPanel.Controls.Add(tabControl1, 0, 1);
            SplitMenuPanel.Dock = DockStyle.Fill;
            SplitMenuPanel.ForeColor = Color.Transparent;
            SplitMenuPanel.Location = new Point(0, 0);
            SplitMenuPanel.Margin = new Padding(3, 2, 3, 2);
            SplitMenuPanel.Name = "SplitMenuPanel";
            SplitMenuPanel.RowCount = 2;
            SplitMenuPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            SplitMenuPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            SplitMenuPanel.Size = new Size(961, 661);
            SplitMenuPanel.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(HeaderLayoutPanel);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 2);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(955, 36);
            panel1.TabIndex = 0;
            // 
            // HeaderLayoutPanel
            // 
            HeaderLayoutPanel.ColumnCount = 7;
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 114F));
            HeaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 114F));
            HeaderLayoutPanel.Controls.Add(cmb_ComPort, 4, 0);
            HeaderLayoutPanel.Controls.Add(btn_ComSetting, 5, 0);
            HeaderLayoutPanel.Controls.Add(btn_ComStart, 6, 0);
            HeaderLayoutPanel.Controls.Add(btn_exit_secret_mode, 0, 0);
            HeaderLayoutPanel.Controls.Add(txt_ComPortStatus, 3, 0);
            HeaderLayoutPanel.Controls.Add(progressBar1, 2, 0);
            HeaderLayoutPanel.Dock = DockStyle.Fill;
            HeaderLayoutPanel.Location = new Point(0, 0);
            HeaderLayoutPanel.Margin = new Padding(3, 2, 3, 2);
            HeaderLayoutPanel.Name = "HeaderLayoutPanel";
            HeaderLayoutPanel.RowCount = 1;
            HeaderLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            HeaderLayoutPanel.Size = new Size(955, 36);
            HeaderLayoutPanel.TabIndex = 0;
            // 
            // cmb_ComPort
            // 
            cmb_ComPort.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmb_ComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_ComPort.Font = new Font("Yu Gothic UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 128);
            cmb_ComPort.FormattingEnabled = true;
            cmb_ComPort.Location = new Point(580, 4);
            cmb_ComPort.Margin = new Padding(3, 2, 3, 2);
            cmb_ComPort.Name = "cmb_ComPort";
            cmb_ComPort.Size = new Size(144, 27);
            cmb_ComPort.TabIndex = 0;
            cmb_ComPort.SelectedIndexChanged += cmb_ComPort_SelectedIndexChanged;
            // 
            // btn_ComSetting
            // 
            btn_ComSetting.Enabled = false;
            btn_ComSetting.Font = new Font("Yu Gothic UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_ComSetting.ForeColor = Color.Black;
            btn_ComSetting.Location = new Point(730, 2);
            btn_ComSetting.Margin = new Padding(3, 2, 3, 2);
            btn_ComSetting.Name = "btn_ComSetting";
            btn_ComSetting.Size = new Size(108, 32);
            btn_ComSetting.TabIndex = 1;
            btn_ComSetting.Text = "通信設定";
            btn_ComSetting.UseVisualStyleBackColor = true;
            btn_ComSetting.Click += btn_ComSetting_Click;
            // 
            // btn_ComStart
            // 
            btn_ComStart.Enabled = false;
            btn_ComStart.Font = new Font("Yu Gothic UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_ComStart.ForeColor = Color.Black;
            btn_ComStart.Location = new Point(844, 2);
            btn_ComStart.Margin = new Padding(3, 2, 3, 2);
            btn_ComStart.Name = "btn_ComStart";
            btn_ComStart.Size = new Size(108, 32);
            btn_ComStart.TabIndex = 2;
            btn_ComStart.Text = "通信開始";
            btn_ComStart.UseVisualStyleBackColor = true;
            btn_ComStart.Click += btn_ComStart_Click;
            // 
            // btn_exit_secret_mode
            // 
            btn_exit_secret_mode.Dock = DockStyle.Fill;
            btn_exit_secret_mode.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_exit_secret_mode.ForeColor = Color.Black;
            btn_exit_secret_mode.Location = new Point(3, 2);
            btn_exit_secret_mode.Margin = new Padding(3, 2, 3, 2);
            btn_exit_secret_mode.Name = "btn_exit_secret_mode";
            btn_exit_secret_mode.Size = new Size(119, 32);
            btn_exit_secret_mode.TabIndex = 3;
            btn_exit_secret_mode.Text = "通常モードに戻す";
            btn_exit_secret_mode.UseVisualStyleBackColor = true;
            btn_exit_secret_mode.Visible = false;
            btn_exit_secret_mode.Click += btn_exit_secret_mode_Click;
            // 
            // txt_ComPortStatus
            // 
            txt_ComPortStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txt_ComPortStatus.BorderStyle = BorderStyle.None;
            txt_ComPortStatus.Enabled = false;
            txt_ComPortStatus.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            txt_ComPortStatus.Location = new Point(484, 8);
            txt_ComPortStatus.Margin = new Padding(3, 2, 3, 2);
            txt_ComPortStatus.Name = "txt_ComPortStatus";
            txt_ComPortStatus.Size = new Size(90, 19);
            txt_ComPortStatus.TabIndex = 5;
            txt_ComPortStatus.Text = "通信停止中";
            // 
            // progressBar1
            // 
            progressBar1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            progressBar1.Enabled = false;
            progressBar1.Location = new Point(346, 10);
            progressBar1.Margin = new Padding(3, 2, 3, 2);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(132, 15);
            progressBar1.TabIndex = 4;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Yu Gothic UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabControl1.ItemSize = new Size(110, 30);
            tabControl1.Location = new Point(3, 42);
            tabControl1.Margin = new Padding(3, 2, 3, 2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(955, 617);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 1;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(Tab1_LayoutPanel);
            tabPage1.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabPage1.ForeColor = Color.Black;
            tabPage1.Location = new Point(4, 34);
            tabPage1.Margin = new Padding(3, 1, 3, 1);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3, 1, 3, 1);
            tabPage1.Size = new Size(947, 579);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "一覧";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // Tab1_LayoutPanel
            // 
            Tab1_LayoutPanel.ColumnCount = 3;
            Tab1_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333332F));
            Tab1_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333336F));
            Tab1_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333336F));
            Tab1_LayoutPanel.Dock = DockStyle.Fill;
            Tab1_LayoutPanel.Location = new Point(3, 1);
            Tab1_LayoutPanel.Margin = new Padding(3, 2, 3, 2);
            Tab1_LayoutPanel.Name = "Tab1_LayoutPanel";
            Tab1_LayoutPanel.RowCount = 3;
            Tab1_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            Tab1_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            Tab1_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            Tab1_LayoutPanel.Size = new Size(941, 577);
            Tab1_LayoutPanel.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(SplitHorizontalPanel);
            tabPage2.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabPage2.ForeColor = Color.Black;
            tabPage2.Location = new Point(4, 34);
            tabPage2.Margin = new Padding(3, 1, 3, 1);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3, 1, 3, 1);
            tabPage2.Size = new Size(947, 579);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "個別";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // SplitHorizontalPanel
            // 
            SplitHorizontalPanel.ColumnCount = 2;
            SplitHorizontalPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            SplitHorizontalPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            SplitHorizontalPanel.Controls.Add(SplitGraphAreaPanel, 0, 0);
            SplitHorizontalPanel.Controls.Add(SplitTableAreaPanel, 1, 0);
            SplitHorizontalPanel.Dock = DockStyle.Fill;
            SplitHorizontalPanel.Location = new Point(3, 1);
            SplitHorizontalPanel.Margin = new Padding(3, 2, 3, 2);
            SplitHorizontalPanel.Name = "SplitHorizontalPanel";
            SplitHorizontalPanel.RowCount = 1;
            SplitHorizontalPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            SplitHorizontalPanel.Size = new Size(941, 577);
            SplitHorizontalPanel.TabIndex = 0;
            // 
            // SplitGraphAreaPanel
            // 
            SplitGraphAreaPanel.ColumnCount = 1;
            SplitGraphAreaPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            SplitGraphAreaPanel.Controls.Add(SlaveStatusPanel, 0, 0);
            SplitGraphAreaPanel.Dock = DockStyle.Fill;
            SplitGraphAreaPanel.Location = new Point(1, 1);
            SplitGraphAreaPanel.Margin = new Padding(1);
            SplitGraphAreaPanel.Name = "SplitGraphAreaPanel";
            SplitGraphAreaPanel.RowCount = 3;
            SplitGraphAreaPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            SplitGraphAreaPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 75F));
            SplitGraphAreaPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            SplitGraphAreaPanel.Size = new Size(656, 575);
            SplitGraphAreaPanel.TabIndex = 0;
            // 
            // SlaveStatusPanel
            // 
            SlaveStatusPanel.ColumnCount = 3;
            SlaveStatusPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            SlaveStatusPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            SlaveStatusPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            SlaveStatusPanel.Controls.Add(btn_LatestPlot, 2, 0);
            SlaveStatusPanel.Controls.Add(cmb_SlaveID, 0, 0);
            SlaveStatusPanel.Controls.Add(lbl_Tab2DeviceName, 1, 0);
            SlaveStatusPanel.Dock = DockStyle.Fill;
            SlaveStatusPanel.Location = new Point(0, 0);
            SlaveStatusPanel.Margin = new Padding(0);
            SlaveStatusPanel.Name = "SlaveStatusPanel";
            SlaveStatusPanel.RowCount = 1;
            SlaveStatusPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            SlaveStatusPanel.Size = new Size(656, 35);
            SlaveStatusPanel.TabIndex = 0;
            // 
            // btn_LatestPlot
            // 
            btn_LatestPlot.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btn_LatestPlot.BackColor = SystemColors.Control;
            btn_LatestPlot.Enabled = false;
            btn_LatestPlot.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_LatestPlot.ForeColor = Color.Black;
            btn_LatestPlot.Location = new Point(536, 2);
            btn_LatestPlot.Margin = new Padding(3, 2, 3, 2);
            btn_LatestPlot.Name = "btn_LatestPlot";
            btn_LatestPlot.Size = new Size(110, 31);
            btn_LatestPlot.TabIndex = 1;
            btn_LatestPlot.Text = "最新データ表示";
            btn_LatestPlot.UseVisualStyleBackColor = true;
            btn_LatestPlot.Click += btn_LatestPlot_Click;
            // 
            // cmb_SlaveID
            // 
            cmb_SlaveID.Dock = DockStyle.Fill;
            cmb_SlaveID.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            cmb_SlaveID.FormattingEnabled = true;
            cmb_SlaveID.Location = new Point(3, 2);
            cmb_SlaveID.Margin = new Padding(3, 2, 3, 2);
            cmb_SlaveID.Name = "cmb_SlaveID";
            cmb_SlaveID.Size = new Size(84, 27);
            cmb_SlaveID.TabIndex = 1;
            cmb_SlaveID.Text = "Slave ID";
            cmb_SlaveID.SelectedIndexChanged += cmb_SlaveID_SelectedIndexChanged;
            cmb_SlaveID.Enter += cmb_SlaveID_Enter;
            // 
            // lbl_Tab2DeviceName
            // 
            lbl_Tab2DeviceName.AutoSize = true;
            lbl_Tab2DeviceName.Dock = DockStyle.Fill;
            lbl_Tab2DeviceName.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lbl_Tab2DeviceName.ForeColor = Color.Black;
            lbl_Tab2DeviceName.Location = new Point(93, 0);
            lbl_Tab2DeviceName.Name = "lbl_Tab2DeviceName";
            lbl_Tab2DeviceName.Size = new Size(430, 35);
            lbl_Tab2DeviceName.TabIndex = 2;
            lbl_Tab2DeviceName.Text = "Device Name";
            lbl_Tab2DeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SplitTableAreaPanel
            // 
            SplitTableAreaPanel.ColumnCount = 1;
            SplitTableAreaPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            SplitTableAreaPanel.Controls.Add(groupBox1, 0, 1);
            SplitTableAreaPanel.Dock = DockStyle.Fill;
            SplitTableAreaPanel.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            SplitTableAreaPanel.Location = new Point(659, 1);
            SplitTableAreaPanel.Margin = new Padding(1);
            SplitTableAreaPanel.Name = "SplitTableAreaPanel";
            SplitTableAreaPanel.RowCount = 2;
            SplitTableAreaPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 90.5F));
            SplitTableAreaPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 9.5F));
            SplitTableAreaPanel.Size = new Size(281, 575);
            SplitTableAreaPanel.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel5);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox1.Location = new Point(2, 522);
            groupBox1.Margin = new Padding(2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 2, 3, 2);
            groupBox1.Size = new Size(277, 51);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "簡易操作";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 5;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            tableLayoutPanel5.Controls.Add(btn_OrderFullyOpen, 4, 0);
            tableLayoutPanel5.Controls.Add(radioBtn_SelectCh2, 1, 0);
            tableLayoutPanel5.Controls.Add(btn_OrderFullyClose, 3, 0);
            tableLayoutPanel5.Controls.Add(radioBtn_SelectCh1, 0, 0);
            tableLayoutPanel5.Controls.Add(btn_OrderOrigin, 2, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 21);
            tableLayoutPanel5.Margin = new Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new Size(271, 28);
            tableLayoutPanel5.TabIndex = 5;
            // 
            // btn_OrderFullyOpen
            // 
            btn_OrderFullyOpen.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btn_OrderFullyOpen.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_OrderFullyOpen.ForeColor = Color.Black;
            btn_OrderFullyOpen.Location = new Point(221, 1);
            btn_OrderFullyOpen.Margin = new Padding(1);
            btn_OrderFullyOpen.Name = "btn_OrderFullyOpen";
            btn_OrderFullyOpen.Size = new Size(49, 26);
            btn_OrderFullyOpen.TabIndex = 4;
            btn_OrderFullyOpen.Text = "全開";
            btn_OrderFullyOpen.UseVisualStyleBackColor = true;
            btn_OrderFullyOpen.Click += btn_OrderFullyOpen_Click;
            // 
            // radioBtn_SelectCh2
            // 
            radioBtn_SelectCh2.Anchor = AnchorStyles.Left;
            radioBtn_SelectCh2.AutoSize = true;
            radioBtn_SelectCh2.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            radioBtn_SelectCh2.ForeColor = Color.Black;
            radioBtn_SelectCh2.Location = new Point(54, 4);
            radioBtn_SelectCh2.Margin = new Padding(3, 1, 0, 1);
            radioBtn_SelectCh2.Name = "radioBtn_SelectCh2";
            radioBtn_SelectCh2.Size = new Size(45, 19);
            radioBtn_SelectCh2.TabIndex = 1;
            radioBtn_SelectCh2.TabStop = true;
            radioBtn_SelectCh2.Text = "Ch2";
            radioBtn_SelectCh2.UseVisualStyleBackColor = true;
            // 
            // btn_OrderFullyClose
            // 
            btn_OrderFullyClose.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btn_OrderFullyClose.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_OrderFullyClose.ForeColor = Color.Black;
            btn_OrderFullyClose.Location = new Point(173, 1);
            btn_OrderFullyClose.Margin = new Padding(1);
            btn_OrderFullyClose.Name = "btn_OrderFullyClose";
            btn_OrderFullyClose.Size = new Size(46, 26);
            btn_OrderFullyClose.TabIndex = 3;
            btn_OrderFullyClose.Text = "全閉";
            btn_OrderFullyClose.UseVisualStyleBackColor = true;
            btn_OrderFullyClose.Click += btn_OrderFullyClose_Click;
            // 
            // radioBtn_SelectCh1
            // 
            radioBtn_SelectCh1.Anchor = AnchorStyles.Left;
            radioBtn_SelectCh1.AutoSize = true;
            radioBtn_SelectCh1.Checked = true;
            radioBtn_SelectCh1.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            radioBtn_SelectCh1.ForeColor = Color.Black;
            radioBtn_SelectCh1.Location = new Point(3, 4);
            radioBtn_SelectCh1.Margin = new Padding(3, 1, 0, 1);
            radioBtn_SelectCh1.Name = "radioBtn_SelectCh1";
            radioBtn_SelectCh1.Size = new Size(45, 19);
            radioBtn_SelectCh1.TabIndex = 0;
            radioBtn_SelectCh1.TabStop = true;
            radioBtn_SelectCh1.Text = "Ch1";
            radioBtn_SelectCh1.UseVisualStyleBackColor = true;
            // 
            // btn_OrderOrigin
            // 
            btn_OrderOrigin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btn_OrderOrigin.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_OrderOrigin.ForeColor = Color.Black;
            btn_OrderOrigin.Location = new Point(103, 1);
            btn_OrderOrigin.Margin = new Padding(1);
            btn_OrderOrigin.Name = "btn_OrderOrigin";
            btn_OrderOrigin.Size = new Size(68, 26);
            btn_OrderOrigin.TabIndex = 2;
            btn_OrderOrigin.Text = "基点出し";
            btn_OrderOrigin.UseVisualStyleBackColor = true;
            btn_OrderOrigin.Click += btn_OrderOrigin_Click;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(Tab3_SplitHorizontalPanel);
            tabPage3.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabPage3.ForeColor = Color.Black;
            tabPage3.Location = new Point(4, 34);
            tabPage3.Margin = new Padding(3, 1, 3, 1);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3, 1, 3, 1);
            tabPage3.Size = new Size(947, 579);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "システム設定";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // Tab3_SplitHorizontalPanel
            // 
            Tab3_SplitHorizontalPanel.ColumnCount = 2;
            Tab3_SplitHorizontalPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            Tab3_SplitHorizontalPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            Tab3_SplitHorizontalPanel.Controls.Add(Tab3_SplitVertical, 1, 0);
            Tab3_SplitHorizontalPanel.Controls.Add(OptionSettingPanel, 0, 0);
            Tab3_SplitHorizontalPanel.Dock = DockStyle.Fill;
            Tab3_SplitHorizontalPanel.Location = new Point(3, 1);
            Tab3_SplitHorizontalPanel.Margin = new Padding(3, 2, 3, 2);
            Tab3_SplitHorizontalPanel.Name = "Tab3_SplitHorizontalPanel";
            Tab3_SplitHorizontalPanel.RowCount = 1;
            Tab3_SplitHorizontalPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Tab3_SplitHorizontalPanel.Size = new Size(941, 577);
            Tab3_SplitHorizontalPanel.TabIndex = 0;
            // 
            // Tab3_SplitVertical
            // 
            Tab3_SplitVertical.ColumnCount = 1;
            Tab3_SplitVertical.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Tab3_SplitVertical.Controls.Add(systemConfigGrid, 0, 0);
            Tab3_SplitVertical.Controls.Add(groupBox_LogArea, 0, 1);
            Tab3_SplitVertical.Controls.Add(pictureBox1, 0, 2);
            Tab3_SplitVertical.Dock = DockStyle.Fill;
            Tab3_SplitVertical.Location = new Point(379, 2);
            Tab3_SplitVertical.Margin = new Padding(3, 2, 3, 2);
            Tab3_SplitVertical.Name = "Tab3_SplitVertical";
            Tab3_SplitVertical.RowCount = 3;
            Tab3_SplitVertical.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            Tab3_SplitVertical.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Tab3_SplitVertical.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            Tab3_SplitVertical.Size = new Size(559, 573);
            Tab3_SplitVertical.TabIndex = 1;
            // 
            // systemConfigGrid
            // 
            systemConfigGrid.AllowUserToAddRows = false;
            systemConfigGrid.AllowUserToDeleteRows = false;
            systemConfigGrid.AllowUserToResizeColumns = false;
            systemConfigGrid.AllowUserToResizeRows = false;
            systemConfigGrid.BackgroundColor = Color.WhiteSmoke;
            systemConfigGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            systemConfigGrid.Dock = DockStyle.Fill;
            systemConfigGrid.Location = new Point(3, 2);
            systemConfigGrid.Margin = new Padding(3, 2, 3, 2);
            systemConfigGrid.MultiSelect = false;
            systemConfigGrid.Name = "systemConfigGrid";
            systemConfigGrid.RowHeadersVisible = false;
            systemConfigGrid.RowHeadersWidth = 51;
            systemConfigGrid.Size = new Size(553, 256);
            systemConfigGrid.TabIndex = 0;
            systemConfigGrid.CellValueChanged += systemConfigGrid_CellValueChanged;
            // 
            // groupBox_LogArea
            // 
            groupBox_LogArea.Controls.Add(CommLogPanel_Vertical);
            groupBox_LogArea.Dock = DockStyle.Fill;
            groupBox_LogArea.Location = new Point(4, 264);
            groupBox_LogArea.Margin = new Padding(4);
            groupBox_LogArea.Name = "groupBox_LogArea";
            groupBox_LogArea.Padding = new Padding(3, 2, 3, 2);
            groupBox_LogArea.Size = new Size(551, 275);
            groupBox_LogArea.TabIndex = 0;
            groupBox_LogArea.TabStop = false;
            groupBox_LogArea.Text = "通信ログ";
            groupBox_LogArea.Visible = false;
            // 
            // CommLogPanel_Vertical
            // 
            CommLogPanel_Vertical.ColumnCount = 1;
            CommLogPanel_Vertical.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            CommLogPanel_Vertical.Controls.Add(Tab3_SplitLogPanel, 0, 0);
            CommLogPanel_Vertical.Controls.Add(txtBox_ModbusLog, 0, 1);
            CommLogPanel_Vertical.Dock = DockStyle.Fill;
            CommLogPanel_Vertical.Location = new Point(3, 21);
            CommLogPanel_Vertical.Margin = new Padding(0);
            CommLogPanel_Vertical.Name = "CommLogPanel_Vertical";
            CommLogPanel_Vertical.RowCount = 2;
            CommLogPanel_Vertical.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            CommLogPanel_Vertical.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            CommLogPanel_Vertical.Size = new Size(545, 252);
            CommLogPanel_Vertical.TabIndex = 2;
            // 
            // Tab3_SplitLogPanel
            // 
            Tab3_SplitLogPanel.ColumnCount = 3;
            Tab3_SplitLogPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Tab3_SplitLogPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            Tab3_SplitLogPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            Tab3_SplitLogPanel.Controls.Add(chkBox_SaveNormalLog, 0, 0);
            Tab3_SplitLogPanel.Controls.Add(btn_LogSave, 2, 0);
            Tab3_SplitLogPanel.Controls.Add(btn_LogClear, 1, 0);
            Tab3_SplitLogPanel.Dock = DockStyle.Fill;
            Tab3_SplitLogPanel.Location = new Point(0, 0);
            Tab3_SplitLogPanel.Margin = new Padding(0);
            Tab3_SplitLogPanel.Name = "Tab3_SplitLogPanel";
            Tab3_SplitLogPanel.RowCount = 1;
            Tab3_SplitLogPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Tab3_SplitLogPanel.Size = new Size(545, 30);
            Tab3_SplitLogPanel.TabIndex = 0;
            // 
            // chkBox_SaveNormalLog
            // 
            chkBox_SaveNormalLog.Anchor = AnchorStyles.Right;
            chkBox_SaveNormalLog.AutoSize = true;
            chkBox_SaveNormalLog.ForeColor = Color.Black;
            chkBox_SaveNormalLog.Location = new Point(253, 3);
            chkBox_SaveNormalLog.Margin = new Padding(3, 2, 3, 2);
            chkBox_SaveNormalLog.Name = "chkBox_SaveNormalLog";
            chkBox_SaveNormalLog.Size = new Size(113, 23);
            chkBox_SaveNormalLog.TabIndex = 0;
            chkBox_SaveNormalLog.Text = "正常ログも残す";
            chkBox_SaveNormalLog.UseVisualStyleBackColor = true;
            chkBox_SaveNormalLog.CheckedChanged += chkBox_SaveNormalLog_CheckedChanged;
            // 
            // btn_LogSave
            // 
            btn_LogSave.AccessibleDescription = "";
            btn_LogSave.BackColor = SystemColors.Control;
            btn_LogSave.Dock = DockStyle.Fill;
            btn_LogSave.ForeColor = Color.Black;
            btn_LogSave.Location = new Point(461, 0);
            btn_LogSave.Margin = new Padding(4, 0, 4, 0);
            btn_LogSave.Name = "btn_LogSave";
            btn_LogSave.Size = new Size(80, 30);
            btn_LogSave.TabIndex = 1;
            btn_LogSave.Text = "ログ保存";
            btn_LogSave.UseVisualStyleBackColor = false;
            btn_LogSave.Click += btn_LogSave_Click;
            // 
            // btn_LogClear
            // 
            btn_LogClear.AccessibleDescription = "";
            btn_LogClear.BackColor = SystemColors.Control;
            btn_LogClear.Dock = DockStyle.Fill;
            btn_LogClear.ForeColor = Color.Black;
            btn_LogClear.Location = new Point(373, 0);
            btn_LogClear.Margin = new Padding(4, 0, 4, 0);
            btn_LogClear.Name = "btn_LogClear";
            btn_LogClear.Size = new Size(80, 30);
            btn_LogClear.TabIndex = 1;
            btn_LogClear.Text = "ログ消去";
            btn_LogClear.UseVisualStyleBackColor = false;
            btn_LogClear.Click += btn_LogClear_Click;
            // 
            // txtBox_ModbusLog
            // 
            txtBox_ModbusLog.Dock = DockStyle.Fill;
            txtBox_ModbusLog.Location = new Point(3, 32);
            txtBox_ModbusLog.Margin = new Padding(3, 2, 3, 2);
            txtBox_ModbusLog.Multiline = true;
            txtBox_ModbusLog.Name = "txtBox_ModbusLog";
            txtBox_ModbusLog.ReadOnly = true;
            txtBox_ModbusLog.ScrollBars = ScrollBars.Both;
            txtBox_ModbusLog.Size = new Size(539, 218);
            txtBox_ModbusLog.TabIndex = 1;
            txtBox_ModbusLog.WordWrap = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Right;
            pictureBox1.Image = Properties.Resources.evsanor;
            pictureBox1.Location = new Point(356, 545);
            pictureBox1.Margin = new Padding(3, 2, 3, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(200, 26);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // OptionSettingPanel
            // 
            OptionSettingPanel.ColumnCount = 1;
            OptionSettingPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            OptionSettingPanel.Controls.Add(panel2, 0, 1);
            OptionSettingPanel.Controls.Add(groupBox_DataStoreSetting, 0, 0);
            OptionSettingPanel.Dock = DockStyle.Fill;
            OptionSettingPanel.Location = new Point(3, 2);
            OptionSettingPanel.Margin = new Padding(3, 2, 3, 2);
            OptionSettingPanel.Name = "OptionSettingPanel";
            OptionSettingPanel.RowCount = 2;
            OptionSettingPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            OptionSettingPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 86F));
            OptionSettingPanel.Size = new Size(370, 573);
            OptionSettingPanel.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(btn_SoftwareVersion);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(3, 490);
            panel2.Margin = new Padding(3, 2, 3, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(364, 81);
            panel2.TabIndex = 0;
            // 
            // btn_SoftwareVersion
            // 
            btn_SoftwareVersion.ForeColor = Color.Black;
            btn_SoftwareVersion.Location = new Point(16, 30);
            btn_SoftwareVersion.Margin = new Padding(3, 2, 3, 2);
            btn_SoftwareVersion.Name = "btn_SoftwareVersion";
            btn_SoftwareVersion.Size = new Size(116, 35);
            btn_SoftwareVersion.TabIndex = 1;
            btn_SoftwareVersion.Text = "バージョン情報";
            btn_SoftwareVersion.UseVisualStyleBackColor = true;
            btn_SoftwareVersion.Click += btn_OpenVersion_Click;
            // 
            // groupBox_DataStoreSetting
            // 
            groupBox_DataStoreSetting.Controls.Add(lbl_tips);
            groupBox_DataStoreSetting.Controls.Add(groupBox_CsvDirectory);
            groupBox_DataStoreSetting.Controls.Add(groupBox_RecordingTime);
            groupBox_DataStoreSetting.Controls.Add(groupBox_StorePeriod);
            groupBox_DataStoreSetting.Dock = DockStyle.Fill;
            groupBox_DataStoreSetting.ForeColor = Color.Black;
            groupBox_DataStoreSetting.Location = new Point(3, 2);
            groupBox_DataStoreSetting.Margin = new Padding(3, 2, 3, 2);
            groupBox_DataStoreSetting.Name = "groupBox_DataStoreSetting";
            groupBox_DataStoreSetting.Padding = new Padding(3, 2, 3, 2);
            groupBox_DataStoreSetting.Size = new Size(364, 483);
            groupBox_DataStoreSetting.TabIndex = 1;
            groupBox_DataStoreSetting.TabStop = false;
            groupBox_DataStoreSetting.Text = "保存設定";
            // 
            // lbl_tips
            // 
            lbl_tips.AutoSize = true;
            lbl_tips.Location = new Point(22, 394);
            lbl_tips.Name = "lbl_tips";
            lbl_tips.Size = new Size(59, 19);
            lbl_tips.TabIndex = 0;
            lbl_tips.Text = "[説明文]";
            // 
            // groupBox_CsvDirectory
            // 
            groupBox_CsvDirectory.Controls.Add(tableLayoutPanel1);
            groupBox_CsvDirectory.Location = new Point(19, 23);
            groupBox_CsvDirectory.Margin = new Padding(3, 2, 3, 2);
            groupBox_CsvDirectory.Name = "groupBox_CsvDirectory";
            groupBox_CsvDirectory.Padding = new Padding(3, 2, 3, 2);
            groupBox_CsvDirectory.Size = new Size(320, 80);
            groupBox_CsvDirectory.TabIndex = 5;
            groupBox_CsvDirectory.TabStop = false;
            groupBox_CsvDirectory.Text = "計測データ保存先";
            groupBox_CsvDirectory.MouseHover += groupBox_CsvDirectory_MouseHover;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tableLayoutPanel1.Controls.Add(txtBox_StorePath, 1, 1);
            tableLayoutPanel1.Controls.Add(btn_SelectPath, 2, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.Size = new Size(314, 57);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.MouseEnter += groupBox_CsvDirectory_MouseHover;
            tableLayoutPanel1.MouseLeave += groupBox_CsvDirectory_MouseLeave;
            // 
            // txtBox_StorePath
            // 
            txtBox_StorePath.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            txtBox_StorePath.Location = new Point(34, 19);
            txtBox_StorePath.Margin = new Padding(3, 2, 3, 2);
            txtBox_StorePath.Name = "txtBox_StorePath";
            txtBox_StorePath.ReadOnly = true;
            txtBox_StorePath.Size = new Size(207, 26);
            txtBox_StorePath.TabIndex = 1;
            txtBox_StorePath.MouseHover += groupBox_CsvDirectory_MouseHover;
            // 
            // btn_SelectPath
            // 
            btn_SelectPath.Location = new Point(253, 19);
            btn_SelectPath.Margin = new Padding(3, 2, 3, 2);
            btn_SelectPath.Name = "btn_SelectPath";
            btn_SelectPath.Size = new Size(31, 27);
            btn_SelectPath.TabIndex = 2;
            btn_SelectPath.Text = "…";
            btn_SelectPath.UseVisualStyleBackColor = true;
            btn_SelectPath.Click += btn_SelectPath_Click;
            btn_SelectPath.MouseHover += groupBox_CsvDirectory_MouseHover;
            // 
            // groupBox_RecordingTime
            // 
            groupBox_RecordingTime.Controls.Add(RecordingPeriodLayoutPanel);
            groupBox_RecordingTime.Location = new Point(19, 262);
            groupBox_RecordingTime.Margin = new Padding(3, 2, 3, 2);
            groupBox_RecordingTime.Name = "groupBox_RecordingTime";
            groupBox_RecordingTime.Padding = new Padding(3, 2, 3, 2);
            groupBox_RecordingTime.Size = new Size(320, 120);
            groupBox_RecordingTime.TabIndex = 4;
            groupBox_RecordingTime.TabStop = false;
            groupBox_RecordingTime.Text = "データ保存期間";
            groupBox_RecordingTime.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // RecordingPeriodLayoutPanel
            // 
            RecordingPeriodLayoutPanel.ColumnCount = 5;
            RecordingPeriodLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            RecordingPeriodLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            RecordingPeriodLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            RecordingPeriodLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            RecordingPeriodLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_Unlimited, 3, 2);
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_120days, 3, 1);
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_90days, 3, 0);
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_60days, 1, 2);
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_30days, 1, 1);
            RecordingPeriodLayoutPanel.Controls.Add(radioBtn_Period_1week, 1, 0);
            RecordingPeriodLayoutPanel.Dock = DockStyle.Fill;
            RecordingPeriodLayoutPanel.Location = new Point(3, 21);
            RecordingPeriodLayoutPanel.Margin = new Padding(3, 2, 3, 2);
            RecordingPeriodLayoutPanel.Name = "RecordingPeriodLayoutPanel";
            RecordingPeriodLayoutPanel.RowCount = 3;
            RecordingPeriodLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            RecordingPeriodLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            RecordingPeriodLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            RecordingPeriodLayoutPanel.Size = new Size(314, 97);
            RecordingPeriodLayoutPanel.TabIndex = 0;
            RecordingPeriodLayoutPanel.MouseEnter += groupBox_RecordingTime_MouseHover;
            RecordingPeriodLayoutPanel.MouseLeave += groupBox_RecordingTime_MouseLeave;
            // 
            // radioBtn_Period_Unlimited
            // 
            radioBtn_Period_Unlimited.AutoSize = true;
            radioBtn_Period_Unlimited.Enabled = false;
            radioBtn_Period_Unlimited.Location = new Point(170, 66);
            radioBtn_Period_Unlimited.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_Unlimited.Name = "radioBtn_Period_Unlimited";
            radioBtn_Period_Unlimited.Size = new Size(77, 23);
            radioBtn_Period_Unlimited.TabIndex = 4;
            radioBtn_Period_Unlimited.Text = "制限なし";
            radioBtn_Period_Unlimited.UseVisualStyleBackColor = true;
            radioBtn_Period_Unlimited.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // radioBtn_Period_120days
            // 
            radioBtn_Period_120days.AutoSize = true;
            radioBtn_Period_120days.Enabled = false;
            radioBtn_Period_120days.Location = new Point(170, 34);
            radioBtn_Period_120days.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_120days.Name = "radioBtn_Period_120days";
            radioBtn_Period_120days.Size = new Size(79, 23);
            radioBtn_Period_120days.TabIndex = 3;
            radioBtn_Period_120days.Text = "120日間";
            radioBtn_Period_120days.UseVisualStyleBackColor = true;
            radioBtn_Period_120days.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // radioBtn_Period_90days
            // 
            radioBtn_Period_90days.AutoSize = true;
            radioBtn_Period_90days.Enabled = false;
            radioBtn_Period_90days.Location = new Point(170, 2);
            radioBtn_Period_90days.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_90days.Name = "radioBtn_Period_90days";
            radioBtn_Period_90days.Size = new Size(71, 23);
            radioBtn_Period_90days.TabIndex = 2;
            radioBtn_Period_90days.Text = "90日間";
            radioBtn_Period_90days.UseVisualStyleBackColor = true;
            radioBtn_Period_90days.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // radioBtn_Period_60days
            // 
            radioBtn_Period_60days.AutoSize = true;
            radioBtn_Period_60days.Enabled = false;
            radioBtn_Period_60days.Location = new Point(29, 66);
            radioBtn_Period_60days.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_60days.Name = "radioBtn_Period_60days";
            radioBtn_Period_60days.Size = new Size(71, 23);
            radioBtn_Period_60days.TabIndex = 1;
            radioBtn_Period_60days.Text = "60日間";
            radioBtn_Period_60days.UseVisualStyleBackColor = true;
            radioBtn_Period_60days.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // radioBtn_Period_30days
            // 
            radioBtn_Period_30days.AutoSize = true;
            radioBtn_Period_30days.Enabled = false;
            radioBtn_Period_30days.Location = new Point(29, 34);
            radioBtn_Period_30days.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_30days.Name = "radioBtn_Period_30days";
            radioBtn_Period_30days.Size = new Size(71, 23);
            radioBtn_Period_30days.TabIndex = 0;
            radioBtn_Period_30days.Text = "30日間";
            radioBtn_Period_30days.UseVisualStyleBackColor = true;
            radioBtn_Period_30days.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // radioBtn_Period_1week
            // 
            radioBtn_Period_1week.AutoSize = true;
            radioBtn_Period_1week.Checked = true;
            radioBtn_Period_1week.Location = new Point(29, 2);
            radioBtn_Period_1week.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Period_1week.Name = "radioBtn_Period_1week";
            radioBtn_Period_1week.Size = new Size(63, 23);
            radioBtn_Period_1week.TabIndex = 5;
            radioBtn_Period_1week.TabStop = true;
            radioBtn_Period_1week.Text = "7日間";
            radioBtn_Period_1week.UseVisualStyleBackColor = true;
            radioBtn_Period_1week.MouseHover += groupBox_RecordingTime_MouseHover;
            // 
            // groupBox_StorePeriod
            // 
            groupBox_StorePeriod.Controls.Add(StoreIntervalLayoutPanel);
            groupBox_StorePeriod.Location = new Point(19, 121);
            groupBox_StorePeriod.Margin = new Padding(3, 2, 3, 2);
            groupBox_StorePeriod.Name = "groupBox_StorePeriod";
            groupBox_StorePeriod.Padding = new Padding(3, 2, 3, 2);
            groupBox_StorePeriod.Size = new Size(320, 120);
            groupBox_StorePeriod.TabIndex = 3;
            groupBox_StorePeriod.TabStop = false;
            groupBox_StorePeriod.Text = "データ記録間隔";
            groupBox_StorePeriod.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // StoreIntervalLayoutPanel
            // 
            StoreIntervalLayoutPanel.ColumnCount = 5;
            StoreIntervalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            StoreIntervalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            StoreIntervalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            StoreIntervalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            StoreIntervalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            StoreIntervalLayoutPanel.Controls.Add(radioBtn_Interval_60s, 3, 1);
            StoreIntervalLayoutPanel.Controls.Add(radioBtn_Interval_30s, 3, 0);
            StoreIntervalLayoutPanel.Controls.Add(radioBtn_Interval_10s, 1, 2);
            StoreIntervalLayoutPanel.Controls.Add(radioBtn_Interval_5s, 1, 1);
            StoreIntervalLayoutPanel.Controls.Add(radioBtn_Interval_1s, 1, 0);
            StoreIntervalLayoutPanel.Dock = DockStyle.Fill;
            StoreIntervalLayoutPanel.Location = new Point(3, 21);
            StoreIntervalLayoutPanel.Margin = new Padding(3, 2, 3, 2);
            StoreIntervalLayoutPanel.Name = "StoreIntervalLayoutPanel";
            StoreIntervalLayoutPanel.RowCount = 3;
            StoreIntervalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            StoreIntervalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            StoreIntervalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
            StoreIntervalLayoutPanel.Size = new Size(314, 97);
            StoreIntervalLayoutPanel.TabIndex = 0;
            StoreIntervalLayoutPanel.MouseEnter += groupBox_StorePeriod_MouseHover;
            StoreIntervalLayoutPanel.MouseLeave += groupBox_StorePeriod_MouseLeave;
            // 
            // radioBtn_Interval_60s
            // 
            radioBtn_Interval_60s.AutoSize = true;
            radioBtn_Interval_60s.Location = new Point(170, 34);
            radioBtn_Interval_60s.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Interval_60s.Name = "radioBtn_Interval_60s";
            radioBtn_Interval_60s.Size = new Size(49, 23);
            radioBtn_Interval_60s.TabIndex = 4;
            radioBtn_Interval_60s.Text = "60s";
            radioBtn_Interval_60s.UseVisualStyleBackColor = true;
            radioBtn_Interval_60s.CheckedChanged += radioBtnInterval_CheckedChanged;
            radioBtn_Interval_60s.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // radioBtn_Interval_30s
            // 
            radioBtn_Interval_30s.AutoSize = true;
            radioBtn_Interval_30s.Location = new Point(170, 2);
            radioBtn_Interval_30s.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Interval_30s.Name = "radioBtn_Interval_30s";
            radioBtn_Interval_30s.Size = new Size(49, 23);
            radioBtn_Interval_30s.TabIndex = 3;
            radioBtn_Interval_30s.Text = "30s";
            radioBtn_Interval_30s.UseVisualStyleBackColor = true;
            radioBtn_Interval_30s.CheckedChanged += radioBtnInterval_CheckedChanged;
            radioBtn_Interval_30s.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // radioBtn_Interval_10s
            // 
            radioBtn_Interval_10s.AutoSize = true;
            radioBtn_Interval_10s.Location = new Point(29, 66);
            radioBtn_Interval_10s.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Interval_10s.Name = "radioBtn_Interval_10s";
            radioBtn_Interval_10s.Size = new Size(49, 23);
            radioBtn_Interval_10s.TabIndex = 2;
            radioBtn_Interval_10s.Text = "10s";
            radioBtn_Interval_10s.UseVisualStyleBackColor = true;
            radioBtn_Interval_10s.CheckedChanged += radioBtnInterval_CheckedChanged;
            radioBtn_Interval_10s.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // radioBtn_Interval_5s
            // 
            radioBtn_Interval_5s.AutoSize = true;
            radioBtn_Interval_5s.Location = new Point(29, 34);
            radioBtn_Interval_5s.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Interval_5s.Name = "radioBtn_Interval_5s";
            radioBtn_Interval_5s.Size = new Size(41, 23);
            radioBtn_Interval_5s.TabIndex = 1;
            radioBtn_Interval_5s.Text = "5s";
            radioBtn_Interval_5s.UseVisualStyleBackColor = true;
            radioBtn_Interval_5s.CheckedChanged += radioBtnInterval_CheckedChanged;
            radioBtn_Interval_5s.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // radioBtn_Interval_1s
            // 
            radioBtn_Interval_1s.AutoSize = true;
            radioBtn_Interval_1s.Checked = true;
            radioBtn_Interval_1s.Location = new Point(29, 2);
            radioBtn_Interval_1s.Margin = new Padding(3, 2, 3, 2);
            radioBtn_Interval_1s.Name = "radioBtn_Interval_1s";
            radioBtn_Interval_1s.Size = new Size(41, 23);
            radioBtn_Interval_1s.TabIndex = 0;
            radioBtn_Interval_1s.TabStop = true;
            radioBtn_Interval_1s.Text = "1s";
            radioBtn_Interval_1s.UseVisualStyleBackColor = true;
            radioBtn_Interval_1s.CheckedChanged += radioBtnInterval_CheckedChanged;
            radioBtn_Interval_1s.MouseHover += groupBox_StorePeriod_MouseHover;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(961, 661);
            Controls.Add(SplitMenuPanel);
            Icon = (Icon)resources.GetObject("$this.Icon")!;
            KeyPreview = true;
            Margin = new Padding(3, 2, 3, 2);
            MinimumSize = new Size(838, 600);
            Name = "Form1";
            Text = "SELRETRO Monitor";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            ResizeEnd += Form1_ResizeEnd;
            KeyDown += Form1_KeyDown;
            KeyUp += Form1_KeyUp;
            Resize += Form1_Resize;
            SplitMenuPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            HeaderLayoutPanel.ResumeLayout(false);
            HeaderLayoutPanel.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            SplitHorizontalPanel.ResumeLayout(false);
            SplitGraphAreaPanel.ResumeLayout(false);
            SlaveStatusPanel.ResumeLayout(false);
            SlaveStatusPanel.PerformLayout();
            SplitTableAreaPanel.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tabPage3.ResumeLayout(false);
            Tab3_SplitHorizontalPanel.ResumeLayout(false);
            Tab3_SplitVertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)systemConfigGrid).EndInit();
            groupBox_LogArea.ResumeLayout(false);
            CommLogPanel_Vertical.ResumeLayout(false);
            CommLogPanel_Vertical.PerformLayout();
            Tab3_SplitLogPanel.ResumeLayout(false);
            Tab3_SplitLogPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            OptionSettingPanel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            groupBox_DataStoreSetting.ResumeLayout(false);
            groupBox_DataStoreSetting.PerformLayout();
            groupBox_CsvDirectory.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            groupBox_RecordingTime.ResumeLayout(false);
            RecordingPeriodLayoutPanel.ResumeLayout(false);
            RecordingPeriodLayoutPanel.PerformLayout();
            groupBox_StorePeriod.ResumeLayout(false);
            StoreIntervalLayoutPanel.ResumeLayout(false);
            StoreIntervalLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel SplitMenuPanel;
        private Panel panel1;
        private TableLayoutPanel HeaderLayoutPanel;
        private ComboBox cmb_ComPort;
        private Button btn_ComSetting;
        private Button btn_ComStart;
        private Button btn_exit_secret_mode;
        private TextBox txt_ComPortStatus;
        private ProgressBar progressBar1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel Tab1_LayoutPanel;
        private TabPage tabPage2;
        private TableLayoutPanel SplitHorizontalPanel;
        private TableLayoutPanel SplitGraphAreaPanel;
        private TableLayoutPanel SlaveStatusPanel;
        private Button btn_LatestPlot;
        private ComboBox cmb_SlaveID;
        private Label lbl_Tab2DeviceName;
        private TableLayoutPanel SplitTableAreaPanel;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel5;
        private Button btn_OrderFullyOpen;
        private RadioButton radioBtn_SelectCh2;
        private Button btn_OrderFullyClose;
        private RadioButton radioBtn_SelectCh1;
        private Button btn_OrderOrigin;
        private TabPage tabPage3;
        private TableLayoutPanel Tab3_SplitHorizontalPanel;
        private TableLayoutPanel Tab3_SplitVertical;
        private DataGridView systemConfigGrid;
        private GroupBox groupBox_LogArea;
        private TableLayoutPanel CommLogPanel_Vertical;
        private TableLayoutPanel Tab3_SplitLogPanel;
        private CheckBox chkBox_SaveNormalLog;
        private Button btn_LogSave;
        private Button btn_LogClear;
        private TextBox txtBox_ModbusLog;
        private PictureBox pictureBox1;
        private TableLayoutPanel OptionSettingPanel;
        private Panel panel2;
        private Button btn_SoftwareVersion;
        private GroupBox groupBox_DataStoreSetting;
        private Label lbl_tips;
        private GroupBox groupBox_CsvDirectory;
        private TextBox txtBox_StorePath;
        private Button btn_SelectPath;
        private GroupBox groupBox_RecordingTime;
        private TableLayoutPanel RecordingPeriodLayoutPanel;
        private RadioButton radioBtn_Period_Unlimited;
        private RadioButton radioBtn_Period_120days;
        private RadioButton radioBtn_Period_90days;
        private RadioButton radioBtn_Period_60days;
        private RadioButton radioBtn_Period_30days;
        private RadioButton radioBtn_Period_1week;
        private GroupBox groupBox_StorePeriod;
        private TableLayoutPanel StoreIntervalLayoutPanel;
        private RadioButton radioBtn_Interval_60s;
        private RadioButton radioBtn_Interval_30s;
        private RadioButton radioBtn_Interval_10s;
        private RadioButton radioBtn_Interval_5s;
        private RadioButton radioBtn_Interval_1s;
        private TableLayoutPanel tableLayoutPanel1;
    }
}

/*
 * Runs the main window of a monitor for up to nine serial-bus slave devices. Each slave is one
 * SlaveDevice element indexed from 0, and its bus address is that index plus 1. The first tab
 * shows a 3 × 3 grid of tiles refreshed every 200 ms. The second shows a rate graph, a status
 * graph and a parameter table for one chosen slave, and write commands are built from that table
 * and sent. The third holds the slave registration grid, the CSV storage options and a message
 * log. While communication runs, a thread-pool loop samples every slave about once a second into
 * in-memory lists under LockObject, a one-second UI timer draws copies of them taken under the
 * same lock, and SaveOperationData writes one CSV file per registered slave when the chosen period
 * fills up or communication stops.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace CalnoLia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Width divided by height, which WindowSizeChange keeps while the user drags a border. The
        /// constructor replaces this starting value with the form's real ratio. It is static
        /// because WindowSizeChange is static and reads it from here.
        /// </summary>
        private static float aspect_ratio = 1.396f;
        /// <summary>
        /// Outer size of the form right after InitializeComponent. The width is also handed to
        /// every Form_OneUnit tile as its reference width.
        /// </summary>
        private int default_form_height;
        private int default_form_width;
        /// <summary>
        /// One SlaveDevice per slave: index 0 to 8 for bus addresses 1 to 9. The constructor fills
        /// every element before the array is handed to SerialCommunication. Every tab reads
        /// registration, status and channel values from here.
        /// </summary>
        private readonly SlaveDevice[] Selretro = new SlaveDevice[kSlaveIdMax];

        /// <summary>
        /// Win32 message sent repeatedly while the user drags a window border. WndProc catches it
        /// to keep the aspect ratio.
        /// </summary>
        private const int WM_SIZING = 0x0214;

        /// <summary>
        /// Values that WM_SIZING puts in wParam to tell which edge or corner is being dragged.
        /// WindowSizeChange groups them into four cases.
        /// </summary>
        private const int WMSZ_LEFT = 1;
        private const int WMSZ_RIGHT = 2;
        private const int WMSZ_TOP = 3;
        private const int WMSZ_TOPLEFT = 4;
        private const int WMSZ_TOPRIGHT = 5;
        private const int WMSZ_BOTTOM = 6;
        private const int WMSZ_BOTTOMLEFT = 7;
        private const int WMSZ_BOTTOMRIGHT = 8;

        /// <summary>
        /// Number of slave slots. It sizes Selretro, the tiles, the plot lists and the rows of the
        /// registration grid, and it bounds the slave_1 to slave_9 setting keys.
        /// </summary>
        private const int kSlaveIdMax = 9;

        /// <summary>
        /// True while administrator mode is on. KeyDown ignores the key sequence then, and the mode
        /// ends only through btn_exit_secret_mode.
        /// </summary>
        private bool f_secret_mode;
        /// <summary>
        /// Set true only after the port really opened. It is cleared when a stop closes the port or
        /// when the port disappears. It gates sampling in UpdateGraphDataAsync, closing the form,
        /// the order buttons and table writes.
        /// </summary>
        private bool f_in_communication;

        /// <summary>
        /// Win32 message broadcast when hardware is added or removed. WndProc uses it to refresh
        /// the port list.
        /// </summary>
        public const int WM_DEVICECHANGE = 537;

        /// <summary>
        /// The two wParam values of WM_DEVICECHANGE that make WndProc reload the available ports.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 32768;

        public const int DBT_DEVICEREMOVECOMPLETE = 32772;

        /// <summary>
        /// Row counts at which one CSV file is closed and a new one begun. UpdatePlotList adds
        /// about one row per second, so 604800 = 7 × 86400 covers a week and 2592000 = 30 × 86400
        /// covers thirty days.
        /// </summary>
        private const int kMaxPlotCount_1Week = 604800;
        private const int kMaxPlotCount_30Days = 2592000;
        private const int kMaxPlotCount_60Days = 5184000;
        private const int kMaxPlotCount_90Days = 7776000;
        private const int kMaxPlotCount_120Days = 10368000;
        /// <summary>
        /// Used only when the unlimited period is chosen, which radioBtnInterval_CheckedChanged
        /// allows only for the 30 s and 60 s intervals. GetCsvRowsLimit picks one of the two by the
        /// interval.
        /// </summary>
        private const int kMaxPlotCount_Unlimited30s = 31457220;
        private const int kMaxPlotCount_Unlimited60s = 62914440;

        // grid view controller
        private static readonly float DpiScale = new Form().CreateGraphics().DpiX / 96f;

        /// <summary>
        /// Mirror of the Win32 RECT that WM_SIZING's lParam points to. C# structs are laid out
        /// sequentially by default, so the four ints must stay in left, top, right, bottom order
        /// for Marshal to read and write them.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Positions in the eight-key sequence that Form1_KeyDown walks through to enter
        /// administrator mode. Step1 means nothing has matched yet.
        /// </summary>
        private enum SecretCommand
        {
            Step1,
            Step2,
            Step3,
            Step4,
            Step5,
            Step6,
            Step7,
            Step8,
        }

        /// control classes
        private SerialPortManager serialPortManager { get; set; }
        public SerialCommunication serialCommunication { get; set; }
        private LogManager logManager { get; set; }
        /// <summary>
        /// Both dialogs are created once in the constructor and reused by each ShowDialog call,
        /// rather than built per click.
        /// </summary>
        private Form_ComSetup? comSetupForm;
        private Form_SoftVersion? ver_Display;

        /// <summary>
        /// Reset to Step1 whenever Ctrl is released and after the sequence completes.
        /// </summary>
        private SecretCommand state = SecretCommand.Step1;

        /// constructor
        public Form1()
        {
            // Creates the designer controls. Only after this does the Size read below give the
            // designer size.
            InitializeComponent();

            // Every slot gets an object before the managers are built, so later code indexes
            // Selretro without null checks for slots 0 to 8.
            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                Selretro[slave_id] = new SlaveDevice();
            }

            // LogManager and SerialPortManager receive the form itself. SerialCommunication then
            // receives the port manager, the slave array and the log manager, so this construction
            // order is required.
            logManager = new LogManager(this);
            serialPortManager = new SerialPortManager(this);
            serialCommunication = new SerialCommunication(serialPortManager, Selretro, logManager);

            comSetupForm = new Form_ComSetup(serialPortManager);
            ver_Display = new Form_SoftVersion();

            // Initial window size.
            default_form_width = this.Size.Width;
            default_form_height = this.Size.Height;
            // Example: a 1000 × 716 form gives 1000 / 716 ≈ 1.397. Casting to float first keeps
            // the fraction that integer division would drop.
            aspect_ratio = (float)default_form_width / default_form_height;
        }

        /// Form_Main Load
        private void Form1_Load(object sender, EventArgs e)
        {
            // Order matters. The settings tab loads registration first, and that sets IsRegistered
            // through systemConfigGrid_CellValueChanged, so the tiles and the slave combo built
            // next see it. The table must exist before the graph timer refreshes
            // slaveParameterGrid and before SecretModeStop uses setValueTable.
            InitializeTab3Contents();
            InitializeTab1Contents();
            InitializeTab2Contents_Table();
            InitializeTab2Contents_Graph();

            // Starts in normal mode, which hides the log area and the secret table rows.
            SecretModeStop();

            // Sizes the tiles' fonts and lamps to the current width once all of them exist.
            UpdateTab1ContentsSize(this.Size.Width);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while communicating, so the port must first be stopped with the
            // button. A refused close also skips saving the settings.
            if (f_in_communication)
            {
                e.Cancel = true;
                MessageBox.Show("通信を停止してください", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Persists the registration grid as the slave_1 to slave_9 entries in application
            // settings.
            SaveSystemSettings();
        }

        /// <summary>
        /// Multiplies each column width and row height by the screen DPI divided by 96. Example: at
        /// 120 DPI the scale is 1.25, so a 55-pixel column becomes 68 after truncation. Rows that
        /// do not exist yet are not touched.
        /// </summary>
        private static void AdjustDataGridViewSize(DataGridView dataGridView)
        {
            foreach (DataGridViewColumn clm in dataGridView.Columns)
            {
                clm.Width = (int)(clm.Width * DpiScale);
            }
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                row.Height = (int)(row.Height * DpiScale);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and the checks below then act on the same message.
            base.WndProc(ref m);

            // Rewrites the drag rectangle in place so the window keeps its aspect ratio.
            if (m.Msg == WM_SIZING)
            {
                WindowSizeChange(ref m);
            }

            if (m.Msg == WM_DEVICECHANGE)
            {
                // Only arrival and removal reload the port list; other device-change notifications
                // skip the reload.
                if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL || m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                {
                    serialPortManager.LoadAvailablePorts();
                }

                // Checked on every device-change message, whether or not the list was reloaded. A
                // port combo with no selection resets the port setup.
                if (cmb_ComPort.SelectedIndex == -1)
                {
                    ResetPortSetting();
                }
            }
        }

        /// <summary>
        /// Puts the header back to a no-port state. The start button's text tells which state the
        /// form is in. While idle, only the two buttons are disabled; while running, the connection
        /// is torn down through ComPort_Fallout.
        /// </summary>
        private void ResetPortSetting()
        {
            comSetupForm?.ComSetupFormInitialize();

            if (btn_ComStart.Text == "通信開始")
            {
                btn_ComStart.Enabled = false;
                btn_ComSetting.Enabled = false;
            }
            else
            {
                ComPort_Fallout();
            }
        }

        /// <summary>
        /// Each check advances state only when the key pressed with Ctrl is the one expected for
        /// the current step. A wrong key leaves state where it is, and releasing Ctrl resets it in
        /// Form1_KeyUp. KeyPreview is set on the form, so these keys arrive even when a child
        /// control has focus.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (f_secret_mode == false)
            {
                if (state == SecretCommand.Step1 && e.KeyCode == Keys.Up && e.Control)
                {
                    state = SecretCommand.Step2;
                }

                if (state == SecretCommand.Step2 && e.KeyCode == Keys.X && e.Control)
                {
                    state = SecretCommand.Step3;
                }

                if (state == SecretCommand.Step3 && e.KeyCode == Keys.Down && e.Control)
                {
                    state = SecretCommand.Step4;
                }

                if (state == SecretCommand.Step4 && e.KeyCode == Keys.B && e.Control)
                {
                    state = SecretCommand.Step5;
                }

                if (state == SecretCommand.Step5 && e.KeyCode == Keys.L && e.Control)
                {
                    state = SecretCommand.Step6;
                }

                if (state == SecretCommand.Step6 && e.KeyCode == Keys.Y && e.Control)
                {
                    state = SecretCommand.Step7;
                }

                if (state == SecretCommand.Step7 && e.KeyCode == Keys.R && e.Control)
                {
                    state = SecretCommand.Step8;
                }

                // The last step sets state back to Step1 before switching mode, so the sequence
                // can be entered again after leaving the mode.
                if (state == SecretCommand.Step8 && e.KeyCode == Keys.A && e.Control)
                {
                    state = SecretCommand.Step1;
                    SecretModeStart();
                    MessageBox.Show("管理者モードに移行しました。", "管理者モード", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Releasing Ctrl at any point restarts the sequence, so all eight keys must be pressed
        /// with Ctrl held down throughout.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                state = SecretCommand.Step1;
            }
        }

        /// <summary>
        /// The log group box and the hidden rows of the parameter table follow f_secret_mode.
        /// SecretModeStop reverses the same three steps.
        /// </summary>
        private void SecretModeStart()
        {
            f_secret_mode = true;
            btn_exit_secret_mode.Visible = true;
            groupBox_LogArea.Visible = this.f_secret_mode;
            setValueTable.SecretItemsShow(slaveParameterGrid, f_secret_mode);
        }

        private void SecretModeStop()
        {
            f_secret_mode = false;
            btn_exit_secret_mode.Visible = false;
            groupBox_LogArea.Visible = this.f_secret_mode;
            setValueTable.SecretItemsShow(slaveParameterGrid, f_secret_mode);

        }

        private void btn_exit_secret_mode_Click(object sender, EventArgs e)
        {
            SecretModeStop();
        }

        /// <summary>
        /// Start stays disabled until this dialog closes with OK while a port is chosen. Only then
        /// is the port configured from the manager's Setting.
        /// </summary>
        private void btn_ComSetting_Click(object sender, EventArgs e)
        {
            if (comSetupForm?.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(Cmb_ComPort.Text) != true)
                {
                    serialPortManager.ConfigurePort(serialPortManager.Setting);
                    btn_ComStart.Enabled = true;
                }
            }
        }

        /// <summary>
        /// First link of the enabling chain: choosing a port enables the settings button, and
        /// clearing the choice disables both header buttons.
        /// </summary>
        private void cmb_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_ComPort.SelectedIndex != -1)
            {
                btn_ComSetting.Enabled = true;
            }
            else
            {
                btn_ComSetting.Enabled = false;
                btn_ComStart.Enabled = false;
            }
        }

        /// <summary>
        /// The button text is the run state. The two literals here must match those set in
        /// ModbusCommunicationStart, ModbusCommunicationStop, ComPort_Fallout and ResetPortSetting.
        /// </summary>
        private async void btn_ComStart_Click(object sender, EventArgs e)
        {
            if (btn_ComStart.Text == "通信開始")
            {
                ModbusCommunicationStart();
            }
            else if (btn_ComStart.Text == "通信停止")
            {
                // Stopping is skipped when the port is no longer open.
                if (serialPortManager.IsPortOpen())
                    await ModbusCommunicationStop();
            }
        }

        /// <summary>
        /// Tear-down used when the port goes away while running. Unlike ModbusCommunicationStop, it
        /// does not check that the port closed, and it leaves both header buttons disabled, so a
        /// port must be chosen again. It is async void, so ResetPortSetting returns before the stop
        /// finishes.
        /// </summary>
        private async void ComPort_Fallout()
        {
            btn_ComStart.Enabled = false;

            ProgressBarStop();
            await serialCommunication.StopCommunication();
            serialPortManager.ClosePort();

            f_in_communication = false;
            ResetTableItem(Selretro[draw_slave_id]);
            btn_ComStart.Text = "通信開始";

            // The save reads the same lists that the sampling loop appends to, so it holds
            // LockObject.
            lock (LockObject)
            {
                SaveOperationData();
            }

            groupBox_DataStoreSetting.Enabled = true;
            systemConfigGrid.Enabled = true;
            cmb_ComPort.Enabled = true;
            // Unlike SystemConfigEnable(true), this leaves the settings button disabled.
            btn_ComSetting.Enabled = false;
            btn_ComStart.Enabled = false;
        }

        /// <summary>
        /// Copies the period, interval and folder into fields before the port opens, so every save
        /// during this run uses the same values.
        /// </summary>
        private void ModbusCommunicationStart()
        {
            // The marquee starts before the port opens and is stopped again below if opening
            // fails.
            ProgressBarStart();

            csv_rows_limit = GetCsvRowsLimit();
            csv_rows_interval = GetCsvRowsInterval();
            csv_store_path = txtBox_StorePath.Text;

            // Success is judged afterwards by IsPortOpen, not by these two calls.
            serialPortManager.OpenPort();
            serialCommunication.StartCommunication();

            // The UI switches to the running state only if the port really opened. Otherwise the
            // button keeps saying 通信開始 and the progress bar is stopped again.
            if (serialPortManager.IsPortOpen())
            {
                f_in_communication = true;
                SystemConfigEnable(false);
                btn_ComStart.Text = "通信停止";
            }
            else
            {
                ProgressBarStop();
            }
        }

        /// <summary>
        /// Stops polling, closes the port and saves what was sampled since the last save.
        /// </summary>
        private async Task ModbusCommunicationStop()
        {
            // Disabled during the await so a second click cannot start another stop. It is
            // re-enabled at the end.
            btn_ComStart.Enabled = false;

            ProgressBarStop();
            await serialCommunication.StopCommunication();
            serialPortManager.ClosePort();

            // The form returns to idle only if the port really closed; otherwise the button keeps
            // saying 通信停止.
            if (serialPortManager.IsPortOpen() != true)
            {
                f_in_communication = false;
                SystemConfigEnable(true);
                ResetTableItem(Selretro[draw_slave_id]);
                btn_ComStart.Text = "通信開始";
            }

            // Saves the rows from csv_rows_offset to the end and moves the offset. The lists
            // themselves are kept, so the graph still shows them.
            lock (LockObject)
            {
                SaveOperationData();
            }

            btn_ComStart.Enabled = true;
        }

        /// <summary>
        /// Locks (false) or unlocks (true) the port choice, storage options, registration grid and
        /// settings button together, so none of them change while polling.
        /// </summary>
        private void SystemConfigEnable(bool f_order)
        {
            if (f_order == false)
            {
                cmb_ComPort.Enabled = false;
                groupBox_DataStoreSetting.Enabled = false;
                systemConfigGrid.Enabled = false;
                btn_ComSetting.Enabled = false;
            }
            else
            {
                cmb_ComPort.Enabled = true;
                groupBox_DataStoreSetting.Enabled = true;
                systemConfigGrid.Enabled = true;
                btn_ComSetting.Enabled = true;
            }
        }

        /// <summary>
        /// Row limit for one CSV file, counted in sampled rows, not written rows. The period
        /// buttons are tested in order, and the first checked one wins.
        /// </summary>
        private int GetCsvRowsLimit()
        {
            if (radioBtn_Period_1week.Checked)
            {
                return kMaxPlotCount_1Week;
            }
            else if (radioBtn_Period_30days.Checked)
            {
                return kMaxPlotCount_30Days;
            }
            else if (radioBtn_Period_60days.Checked)
            {
                return kMaxPlotCount_60Days;
            }
            else if (radioBtn_Period_90days.Checked)
            {
                return kMaxPlotCount_90Days;
            }
            else if (radioBtn_Period_120days.Checked)
            {
                return kMaxPlotCount_120Days;
            }
            else
            {
                // Reached only when no fixed period is checked, which means the unlimited button.
                // The 30 s interval picks the smaller limit and any other interval picks the
                // larger.
                return radioBtn_Interval_30s.Checked ? kMaxPlotCount_Unlimited30s : kMaxPlotCount_Unlimited60s;
            }
        }

        /// <summary>
        /// Step between written rows in SaveOperationData, measured in sampled rows of about one
        /// second each. Example: 10 writes every tenth sampled row.
        /// </summary>
        private int GetCsvRowsInterval()
        {
            if (radioBtn_Interval_1s.Checked)
            {
                return 1;
            }
            else if (radioBtn_Interval_5s.Checked)
            {
                return 5;
            }
            else if (radioBtn_Interval_10s.Checked)
            {
                return 10;
            }
            else if (radioBtn_Interval_30s.Checked)
            {
                return 30;
            }
            else
            {
                return 60;
            }
        }

        /// <summary>
        /// Marquee style animates without a value. Speed 0 in ProgressBarStop freezes the animation
        /// while keeping the style.
        /// </summary>
        private void ProgressBarStart()
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 40;
            txt_ComPortStatus.Text = "通信中";
        }

        private void ProgressBarStop()
        {
            progressBar1.MarqueeAnimationSpeed = 0;
            txt_ComPortStatus.Text = "通信停止中";
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against this event firing before the constructor has filled Selretro.
            if (Selretro[0] != null)
            {
                // Rebuilds the slave list when the displayed slave has been unregistered on the
                // settings tab or when the list is still empty.
                if (!Selretro[draw_slave_id].Device.IsRegistered || cmb_SlaveID.Items.Count == 0)
                {
                    InitializeCmbSlaveIdSelect();
                }
            }
        }

        /// Form_Main Resize
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Skipped until Form1_Load has created the tiles, since Resize can fire earlier. A
            // minimized window is left alone, so the tiles are not sized to its width.
            if (Tab1_Selretro[0] != null)
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    UpdateTab1ContentsSize(this.Size.Width);
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    UpdateTab1ContentsSize(this.Size.Width);
                }
            }
        }

        /// <summary>
        /// Runs once when the user finishes a drag. It has no tile check and relies on Load having
        /// created the tiles.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            UpdateTab1ContentsSize(this.Size.Width);
        }

        /// <summary>
        /// Changes the rectangle being dragged so that width / height stays at aspect_ratio. A side
        /// drag derives the other dimension from the one being dragged; a corner drag keeps the
        /// height and derives the width.
        /// </summary>
        private static void WindowSizeChange(ref Message m)
        {
            // A null rectangle pointer means there is nothing to adjust.
            if (m.LParam == IntPtr.Zero) { return; }

            RECT rect = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT))!;
            int width = rect.right - rect.left;
            int height = rect.bottom - rect.top;

            // Example with ratio 1.396: dragging the right edge to width 1200 sets the bottom to
            // top + 859, because 1200 / 1.396 ≈ 859.6 is truncated.
            switch (m.WParam.ToInt32())
            {
                case WMSZ_LEFT:
                case WMSZ_RIGHT:
                    rect.bottom = rect.top + (int)(width / aspect_ratio);
                    break;
                case WMSZ_TOP:
                case WMSZ_BOTTOM:
                    rect.right = rect.left + (int)(height * aspect_ratio);
                    break;
                // Left-side corners move the left edge so the right edge stays put. Example:
                // height 700 gives width 977, since 700 × 1.396 = 977.2.
                case WMSZ_TOPLEFT:
                case WMSZ_BOTTOMLEFT:
                    rect.left = rect.right - (int)(height * aspect_ratio);
                    break;
                case WMSZ_TOPRIGHT:
                case WMSZ_BOTTOMRIGHT:
                    rect.right = rect.left + (int)(height * aspect_ratio);
                    break;
            }
            // WM_SIZING takes the rectangle back from the buffer that lParam points to, so writing
            // it there is what changes the dragged size.
            Marshal.StructureToPtr(rect, m.LParam, true);  // apply adjusted values
        }

        /// <summary>
        /// Read-only access to two designer controls. The settings click reads Cmb_ComPort.Text
        /// through it.
        /// </summary>
        public ComboBox Cmb_ComPort { get { return cmb_ComPort; } }

        public TextBox TxtBox_ModbusLog { get { return txtBox_ModbusLog; } }

        /// ------------------ implement tab 1 -------------------
        private const int kScreenRedrawCycle = 200;

        /// <summary>
        /// One tile per slave, placed in the 3 × 3 layout of the first tab. The array stays empty
        /// until InitializeUserControl runs during Load.
        /// </summary>
        private Form_OneUnit[] Tab1_Selretro = new Form_OneUnit[kSlaveIdMax];

        private void InitializeTab1Contents()
        {
            InitializeUserControl();
            InitializeTab1Timer();
        }

        /// <summary>
        /// Places tile i at row i / 3 and column i % 3, so tile 5 goes to row 1, column 2, and
        /// labels it with the 1-based ID. UpdateTab1Device then sets its name and colour from the
        /// loaded registration.
        /// </summary>
        private void InitializeUserControl()
        {
            for (int i = 0; i < kSlaveIdMax; i++)
            {
                Tab1_Selretro[i] = new Form_OneUnit(default_form_width);
                int row = i / 3;
                int col = i % 3;
                Tab1_LayoutPanel.Controls.Add(Tab1_Selretro[i], col, row);
                Tab1_Selretro[i].Dock = DockStyle.Fill;
                Tab1_Selretro[i].SlaveId = (i + 1).ToString();

                UpdateTab1Device(i);
            }
        }

        /// <summary>
        /// A UI-thread timer that redraws all tiles every kScreenRedrawCycle, which is 200 ms.
        /// Nothing stops it.
        /// </summary>
        private void InitializeTab1Timer()
        {
            System.Windows.Forms.Timer screen_update_timer = new();
            screen_update_timer.Tick += Tab1Timer_Tick;
            screen_update_timer.Interval = kScreenRedrawCycle;
            screen_update_timer.Start();
        }

        private void Tab1Timer_Tick(object? sender, EventArgs e)
        {
            UpdateTab1Window();
        }

        /// <summary>
        /// Refreshes each registered tile from its SlaveDevice. Unregistered slaves are skipped, so
        /// their tiles keep what UpdateTab1Device last set.
        /// </summary>
        public void UpdateTab1Window()
        {
            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                if (Selretro[slave_id].Device.IsRegistered)
                {
                    // Online tiles are blue and show one-decimal rates. Error tiles are gray and
                    // any other status dark blue; both show dashes with the two channels off.
                    if (Selretro[slave_id].Device.CommunicationStatus == DeviceData._CommunicationStatus.kOnline)
                    {
                        Tab1_Selretro[slave_id].BackColor = Color.DodgerBlue;
                        Tab1_Selretro[slave_id].Rate_ch1 = Selretro[slave_id].Ch1.RateNow.ToString("0.0");
                        Tab1_Selretro[slave_id].Rate_ch2 = Selretro[slave_id].Ch2.RateNow.ToString("0.0");

                        // The initialising flag wins over the startup input, and the channel shows
                        // off only when neither is set. The same order is used for Ch2 and in
                        // GetSlaveStatus.
                        if (Convert.ToBoolean(Selretro[slave_id].Ch1.IsInitialize))
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh1, Form_OneUnit.RunStatus.kInitialize);
                        }
                        else if (Convert.ToBoolean(Selretro[slave_id].Ch1.IsStartupOn))
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh1, Form_OneUnit.RunStatus.kTurnOn);
                        }
                        else
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh1, Form_OneUnit.RunStatus.kTurnOff);
                        }

                        if (Convert.ToBoolean(Selretro[slave_id].Ch2.IsInitialize))
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh2, Form_OneUnit.RunStatus.kInitialize);
                        }
                        else if (Convert.ToBoolean(Selretro[slave_id].Ch2.IsStartupOn))
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh2, Form_OneUnit.RunStatus.kTurnOn);
                        }
                        else
                        {
                            Tab1_Selretro[slave_id].UpdateStatus(kCh2, Form_OneUnit.RunStatus.kTurnOff);
                        }
                    }
                    else
                    {
                        Tab1_Selretro[slave_id].BackColor = Selretro[slave_id].Device.CommunicationStatus == DeviceData._CommunicationStatus.kError ? Color.Gray : Color.MidnightBlue;
                        Tab1_Selretro[slave_id].Rate_ch1 = "―";
                        Tab1_Selretro[slave_id].Rate_ch2 = "―";
                        Tab1_Selretro[slave_id].UpdateStatus(kCh1, Form_OneUnit.RunStatus.kTurnOff);
                        Tab1_Selretro[slave_id].UpdateStatus(kCh2, Form_OneUnit.RunStatus.kTurnOff);
                    }
                }
            }
        }

        /// <summary>
        /// Sets a tile's name and colour when its registration changes. The null check matters
        /// because systemConfigGrid_CellValueChanged calls this while LoadSystemSettings runs in
        /// Load, before the tiles exist.
        /// </summary>
        public void UpdateTab1Device(int slave_id)
        {
            if (Tab1_Selretro[slave_id] == null)
            {
                return;
            }

            Tab1_Selretro[slave_id].DeviceName = Selretro[slave_id].Device.Name;

            if (Selretro[slave_id].Device.IsRegistered)
            {
                switch (Selretro[slave_id].Device.CommunicationStatus)
                {
                    case DeviceData._CommunicationStatus.kOffline:
                        Tab1_Selretro[slave_id].BackColor = Color.MidnightBlue;
                        break;
                    case DeviceData._CommunicationStatus.kOnline:
                        Tab1_Selretro[slave_id].BackColor = Color.DodgerBlue;
                        break;
                    case DeviceData._CommunicationStatus.kError:
                    default:
                        Tab1_Selretro[slave_id].BackColor = Color.Gray;
                        break;
                }
            }
            else
            {
                // An unregistered slave is drawn gray with dashes, the same look as an error
                // status.
                Tab1_Selretro[slave_id].BackColor = Color.Gray;
                Tab1_Selretro[slave_id].Rate_ch1 = "―";
                Tab1_Selretro[slave_id].Rate_ch2 = "―";
                Tab1_Selretro[slave_id].UpdateStatus(kCh1, Form_OneUnit.RunStatus.kTurnOff);
                Tab1_Selretro[slave_id].UpdateStatus(kCh2, Form_OneUnit.RunStatus.kTurnOff);
            }
        }

        /// <summary>
        /// Passes the form's outer width to every tile, so all nine tiles must exist.
        /// </summary>
        public void UpdateTab1ContentsSize(int window_size)
        {
            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                Tab1_Selretro[slave_id].LabelFontSize(window_size);
                Tab1_Selretro[slave_id].LampSize(window_size);
            }
        }

        /// ------------------ implement tab 2 -------------------
        private const int kCh1 = 0;
        private const int kCh2 = 1;
        /// <summary>
        /// The graph timer and the sampling loop both run on this period, so a row is sampled about
        /// every second.
        /// </summary>
        private const int kDrawCycle = 1000;
        /// <summary>
        /// GetSlaveStatus returns -1, 0 or 1. Adding these offsets plots Ch1 at 5 to 7 and Ch2 at 1
        /// to 3, one band each, matching statusPositions. The offsets are subtracted again before
        /// saving.
        /// </summary>
        private const int kStatusOffsetCh1 = 6;
        private const int kStatusOffsetCh2 = 2;

        /// <summary>
        /// Copied from the period buttons at start. UpdatePlotList rolls over to a new file when
        /// TimeList reaches this count past csv_rows_offset.
        /// </summary>
        private int csv_rows_limit;
        /// <summary>
        /// Index in TimeList of the first row not yet saved. SaveOperationData writes from here and
        /// moves it to the end; a rollover resets it to 0 after clearing the lists.
        /// </summary>
        private int csv_rows_offset;
        /// <summary>
        /// Stride between saved rows, copied from the interval buttons at start.
        /// </summary>
        private int csv_rows_interval = 1;
        // Read from txtBox_StorePath at start, so the rollover save on the background loop does not
        // touch the control. The folder cannot be changed while communicating.
        private string csv_store_path = "";
        private System.Windows.Forms.Timer GraphTimer = null!;
        /// <summary>
        /// Index into Selretro of the slave shown on the second tab. The bus address sent in writes
        /// is this index plus 1.
        /// </summary>
        private int draw_slave_id;
        /// <summary>
        /// Set by a mouse-wheel zoom so that the timer stops snapping the x axis to the latest 41
        /// seconds. btn_LatestPlot clears it.
        /// </summary>
        private bool f_scale_changed;

        /// <summary>
        /// Index kCh1 is Ch1 and kCh2 is Ch2. The lines and the legend share this array, so their
        /// colours match.
        /// </summary>
        private readonly ScottPlot.Color[] line_color = [ScottPlot.Colors.DodgerBlue, ScottPlot.Colors.Orange];
        /// <summary>
        /// Guards TimeList and the plot lists. The sampling loop appends to them on a thread-pool
        /// thread while the UI thread copies, clears or saves them.
        /// </summary>
        private readonly object LockObject = new();

        /// <summary>
        /// Timestamps of the sampled rows. Every plot list of every slave gets exactly one value
        /// per entry here, so all lists stay the same length and are indexed by row.
        /// </summary>
        private List<DateTime> TimeList = [];
        private List<double>[] PlotList_RateCh1 = new List<double>[kSlaveIdMax];
        private List<double>[] PlotList_RateCh2 = new List<double>[kSlaveIdMax];
        private List<double>[] PlotList_StatusCh1 = new List<double>[kSlaveIdMax];
        private List<double>[] PlotList_StatusCh2 = new List<double>[kSlaveIdMax];

        /// <summary>
        /// The rate graph sits above and the status graph below, in rows 1 and 2 of
        /// SplitGraphAreaPanel, with their x axes linked.
        /// </summary>
        private ScottPlot.WinForms.FormsPlot formsPlot_Rate = new() { Dock = DockStyle.Fill };
        private ScottPlot.WinForms.FormsPlot formsPlot_Status = new() { Dock = DockStyle.Fill };

        /// <summary>
        /// Tick positions and labels for the status axis. Positions 1 to 3 are Ch2 and 5 to 7 are
        /// Ch1, each INIT, OFF, ON, from -1, 0, 1 plus the channel offset.
        /// </summary>
        private double[] statusPositions = [1, 2, 3, 5, 6, 7];
        private string[] statusLabels = ["INIT", "OFF", "ON", "INIT", "OFF", "ON"];

        /// <summary>
        /// Sets up the graphs, then starts the sampling loop. The loop has no exit condition and
        /// samples only while f_in_communication is true.
        /// </summary>
        private void InitializeTab2Contents_Graph()
        {
            InitializePlotTimer();
            InitializePlotView();
            InitializeSharedAxes();
            InitializeLegend();
            SetAxisLatestPlot();
            InitializeCmbSlaveIdSelect();
            Task.Run(UpdateGraphDataAsync);
        }

        /// <summary>
        /// The table object must exist before the grid, which binds to its Settings list.
        /// </summary>
        private void InitializeTab2Contents_Table()
        {
            setValueTable = new();

            InitializeSlaveParameterGrid();
        }

        /// <summary>
        /// Adds the two graphs and an empty list for every slave. The four lines added here are
        /// placeholders, because RedrawPlots clears the plot and adds fresh lines on every tick.
        /// </summary>
        private void InitializePlotView()
        {
            SplitGraphAreaPanel.Controls.Add(formsPlot_Rate, 0, 1);
            SplitGraphAreaPanel.Controls.Add(formsPlot_Status, 0, 2);

            for (int slave_id = 0; slave_id < kSlaveIdMax; ++slave_id)
            {
                PlotList_RateCh1[slave_id] = [];
                PlotList_RateCh2[slave_id] = [];
                PlotList_StatusCh1[slave_id] = [];
                PlotList_StatusCh2[slave_id] = [];
            }

            formsPlot_Rate.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_RateCh1[draw_slave_id].ToArray());
            formsPlot_Rate.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_RateCh2[draw_slave_id].ToArray());
            formsPlot_Status.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_StatusCh1[draw_slave_id].ToArray());
            formsPlot_Status.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_StatusCh2[draw_slave_id].ToArray());

            SetXAxisFormat(formsPlot_Rate);
            SetXAxisFormat(formsPlot_Status);

            // Fixes the y ranges: -2 to 102 leaves a margin around 0 to 100 percent, and 0 to 8
            // fits the status positions 1 to 7.
            AxisLockVertical(formsPlot_Rate, -2, 102);
            AxisLockVertical(formsPlot_Status, 0, 8);

            formsPlot_Rate.Plot.Axes.Left.Label.Text = "開度割合[%]";
            formsPlot_Rate.Plot.Axes.Left.Label.FontName = "ＭＳ ゴシック";
            formsPlot_Status.Plot.Axes.Left.Label.Text = "運転状態";
            formsPlot_Status.Plot.Axes.Left.Label.FontName = "ＭＳ ゴシック";
            formsPlot_Status.Plot.Axes.Left.SetTicks(statusPositions, statusLabels);

            formsPlot_Rate.MouseWheel += FormsPlot_MouseWheel;
            formsPlot_Status.MouseWheel += FormsPlot_MouseWheel;
        }

        /// <summary>
        /// A wheel zoom stops the automatic follow of the latest data. If the visible span is wider
        /// than 730 days, it is cut to one year on either side of its midpoint. For example, a
        /// 1000-day span becomes the two years around day 500.
        /// </summary>
        private void FormsPlot_MouseWheel(object? sender, MouseEventArgs e)
        {
            f_scale_changed = true;
            btn_LatestPlot.Enabled = true;

            ScottPlot.IXAxis xAxis = formsPlot_Rate.Plot.Axes.Bottom;
            double currentMinX = xAxis.Range.Min;
            double currentMaxX = xAxis.Range.Max;
            DateTime newMinXDate = DateTime.FromOADate(currentMinX);
            DateTime newMaxXDate = DateTime.FromOADate(currentMaxX);

            DateTime center = newMinXDate + TimeSpan.FromTicks((newMaxXDate - newMinXDate).Ticks / 2);
            DateTime newXMin = center.AddYears(-1);
            DateTime newXMax = center.AddYears(1);

            if ((newMaxXDate - newMinXDate).TotalDays > 365 * 2)
            {
                xAxis.Range.Set(DateTimeToDouble(newXMin), DateTimeToDouble(newXMax));

                // Only the rate graph is refreshed here; the status graph is repainted on the next
                // timer tick.
                formsPlot_Rate.Refresh();
            }

            static double DateTimeToDouble(DateTime dt)
            {
                return dt.ToOADate();
            }
        }

        /// <summary>
        /// Clears the zoom flag so that the next tick sets the 41-second window again.
        /// </summary>
        private void btn_LatestPlot_Click(object sender, EventArgs e)
        {
            f_scale_changed = false;
            btn_LatestPlot.Enabled = false;
        }

        /// <summary>
        /// Refills the list with the 1-based IDs of registered slaves each time the combo gets
        /// focus, so changes made on the settings tab show up. The current selection is not
        /// restored.
        /// </summary>
        private void cmb_SlaveID_Enter(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.Items.Clear();
            for (int id = 0; id < kSlaveIdMax; ++id)
            {
                if (Selretro[id].Device.IsRegistered)
                {
                    cmb.Items.Add((id + 1).ToString());
                }
            }
        }

        /// <summary>
        /// Selecting item 0 raises cmb_SlaveID_SelectedIndexChanged, which sets draw_slave_id. With
        /// no registered slave the list stays empty and draw_slave_id keeps its value.
        /// </summary>
        private void InitializeCmbSlaveIdSelect()
        {
            cmb_SlaveID.Items.Clear();
            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                if (Selretro[slave_id].Device.IsRegistered)
                {
                    cmb_SlaveID.Items.Add((slave_id + 1).ToString());
                }
            }

            if (cmb_SlaveID.Items.Count > 0)
            {
                cmb_SlaveID.SelectedIndex = 0;
            }
        }

        private void cmb_SlaveID_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            if (cmb.Items.Count > 0)
            {
                if (cmb.SelectedItem != null)
                {
                    // The combo item text is the 1-based slave ID, so one is subtracted to index
                    // Selretro.
                    draw_slave_id = int.Parse(cmb.SelectedItem.ToString() == null ? "1" : cmb.SelectedItem.ToString()!) - 1;
                    lbl_Tab2DeviceName.Text = Selretro[draw_slave_id].Device.Name;
                }
            }
        }

        /// <summary>
        /// Fixed legend entries for both graphs, drawn in the channel colours that SetLineProperty
        /// uses.
        /// </summary>
        private void InitializeLegend()
        {
            ScottPlot.LegendItem ch1 = new()
            {
                LabelText = "Ch1",
                LineColor = line_color[kCh1],
                LineWidth = 2,
            };
            ScottPlot.LegendItem ch2 = new()
            {
                LabelText = "Ch2",
                LineColor = line_color[kCh2],
                LineWidth = 2,
            };

            ScottPlot.LegendItem[] Items = [ch1, ch2];

            formsPlot_Rate.Plot.ShowLegend(Items, ScottPlot.Alignment.UpperLeft);
            formsPlot_Status.Plot.ShowLegend(Items, ScottPlot.Alignment.UpperLeft);
        }

        /// <summary>
        /// A UI-thread timer, so GraphTimer_Tick can touch the controls directly. It starts at
        /// once.
        /// </summary>
        private void InitializePlotTimer()
        {
            GraphTimer = new()
            {
                Interval = kDrawCycle,
            };

            GraphTimer.Tick += GraphTimer_Tick;
            GraphTimerStart();
        }

        public void GraphTimerStart()
        {
            GraphTimer.Start();
        }

        public void GraphTimerStop()
        {
            GraphTimer.Stop();
        }

        /// <summary>
        /// Runs every second on the UI thread. The x window is set first, then the links, then the
        /// lines and helper lines are rebuilt, and only then are the graphs repainted. The table
        /// shows the displayed slave's values while it is online and dashes otherwise.
        /// </summary>
        private void GraphTimer_Tick(object? sender, EventArgs e)
        {
            lock (LockObject)
            {
                if (f_scale_changed == false)
                {
                    SetAxisLatestPlot();
                }
                UpdateLinkedPlots();
                RedrawPlots();
                // RedrawPlots clears every plottable, including the dotted helper lines, so they
                // are added again after it on each tick.
                StatusPlotAuxiliaryAxis();

                // 画面を再描画
                formsPlot_Rate.Refresh();
                formsPlot_Status.Refresh();
                slaveParameterGrid.Refresh();

                if (Selretro[draw_slave_id].Device.CommunicationStatus == DeviceData._CommunicationStatus.kOnline)
                {
                    UpdateTab2TableItems(Selretro[draw_slave_id]);
                }
                else
                {
                    ResetTableItem(Selretro[draw_slave_id]);
                }
            }
        }

        private async Task UpdateGraphDataAsync()
        {
            while (true)
            {
                // LockObject is shared with GraphTimer_Tick and the save on stop. This loop runs on
                // a thread-pool task and adds to the lists, while the tick copies them with ToArray.
                // Without the lock, a copy could see lists of different lengths.
                lock (LockObject)
                {
                    if (f_in_communication)
                    {
                        UpdatePlotList();
                    }
                }
                // The delay comes after each pass, so a row is added about every kDrawCycle plus
                // the time the pass takes.
                await Task.Delay(kDrawCycle);
            }
        }

        /// <summary>
        /// Appends one row: a timestamp and, for each slave, two rates and two offset statuses.
        /// Unregistered slaves get NaN so that their lists stay aligned with TimeList.
        /// </summary>
        private void UpdatePlotList()
        {
            // The timestamp is rounded to the nearest whole second, so the saved times carry no
            // milliseconds.
            DateTime now = RoundToNearestSecond(DateTime.Now); // 秒数を四捨五入
            TimeList.Add(now);

            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                if (Selretro[slave_id].Device.IsRegistered)
                {
                    double ch1_rate = Selretro[slave_id].Ch1.RateNow;
                    double ch2_rate = Selretro[slave_id].Ch2.RateNow;
                    int ch1_status = GetSlaveStatus(Selretro[slave_id].Ch1) + kStatusOffsetCh1;
                    int ch2_status = GetSlaveStatus(Selretro[slave_id].Ch2) + kStatusOffsetCh2;

                    PlotList_RateCh1[slave_id].Add(ch1_rate);
                    PlotList_RateCh2[slave_id].Add(ch2_rate);
                    PlotList_StatusCh1[slave_id].Add(ch1_status);
                    PlotList_StatusCh2[slave_id].Add(ch2_status);
                }
                else
                {
                    PlotList_RateCh1[slave_id].Add(double.NaN);
                    PlotList_RateCh2[slave_id].Add(double.NaN);
                    PlotList_StatusCh1[slave_id].Add(double.NaN);
                    PlotList_StatusCh2[slave_id].Add(double.NaN);
                }
            }

            // Rolls over when TimeList reaches csv_rows_limit rows past the offset. Example: limit
            // 604800 with offset 0 triggers at count 604800. After a stop that saved 1000 rows,
            // the offset is 1000 and the trigger is at 605800, so the file saved then covers
            // 604800 sampled rows.
            if (TimeList.Count > csv_rows_limit + csv_rows_offset - 1)
            {
                // Saves before clearing, so the rows since the offset reach the file. The offset
                // is reset only after the lists are empty.
                SaveOperationData();
                TimeList.Clear();
                csv_rows_offset = 0;

                for (int slave_id = 0; slave_id < kSlaveIdMax; ++slave_id)
                {
                    PlotList_RateCh1[slave_id].Clear();
                    PlotList_RateCh2[slave_id].Clear();
                    PlotList_StatusCh1[slave_id].Clear();
                    PlotList_StatusCh2[slave_id].Clear();
                }
            }
        }

        /// <summary>
        /// Rebuilds the four lines from copies of the displayed slave's lists. The caller holds
        /// LockObject, so all copies have the same length.
        /// </summary>
        private void RedrawPlots()
        {
            formsPlot_Rate.Plot.Clear();
            formsPlot_Status.Plot.Clear();

            ScottPlot.Plottables.SignalXY ch1_rate = formsPlot_Rate.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_RateCh1[draw_slave_id].ToArray());
            SetLineProperty(ch1_rate, kCh1);
            ScottPlot.Plottables.SignalXY ch2_rate = formsPlot_Rate.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_RateCh2[draw_slave_id].ToArray());
            SetLineProperty(ch2_rate, kCh2);

            ScottPlot.Plottables.SignalXY ch1_status = formsPlot_Status.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_StatusCh1[draw_slave_id].ToArray());
            // Step style holds each status level until the next sample, instead of drawing slopes
            // between states.
            ch1_status.ConnectStyle = ScottPlot.ConnectStyle.StepHorizontal;
            SetLineProperty(ch1_status, kCh1);
            ScottPlot.Plottables.SignalXY ch2_status = formsPlot_Status.Plot.Add.SignalXY(TimeList.ToArray(), PlotList_StatusCh2[draw_slave_id].ToArray());
            ch2_status.ConnectStyle = ScottPlot.ConnectStyle.StepHorizontal;
            SetLineProperty(ch2_status, kCh2);
        }

        private void SetLineProperty(ScottPlot.Plottables.SignalXY sp, int channel)
        {
            sp.LineColor = line_color[channel];
            sp.LineWidth = 1.5f;
            sp.MarkerColor = line_color[channel];
            sp.MarkerSize = 4.5f;
        }

        /// <summary>
        /// For each registered slave, writes the rows from csv_rows_offset onward at the chosen
        /// stride into a new file named by address and the current time. The file goes under an
        /// OperationData/Addr n folder in the chosen path or in the application folder. The caller
        /// must hold LockObject.
        /// </summary>
        private void SaveOperationData()
        {
            string dir_path = csv_store_path;
            DateTime now = DateTime.Now;
            // One timestamp and one copy of the times serve every slave, so all files from one
            // save share the same name suffix.
            DateTime[] list_time = TimeList.ToArray();

            for (int slave_id = 0; slave_id < kSlaveIdMax; slave_id++)
            {
                if (Selretro[slave_id].Device.IsRegistered)
                {
                    // CSVファイルに書き込むための行リスト
                    List<string> csvLines = ["Addr" + (slave_id + 1).ToString()];
                    // File layout: an Addr n line, the column header, then one line per written
                    // row.
                    csvLines.Add("Time,Rate1,Rate2,Status1,Status2");

                    // Plotリストの値をstring型に変換
                    List<string> list_rate_ch1 = PlotList_RateCh1[slave_id].ConvertAll(d => d.ToString());
                    List<string> list_rate_ch2 = PlotList_RateCh2[slave_id].ConvertAll(d => d.ToString());
                    // Status values are written as -1, 0 or 1, with the plot offset removed.
                    List<string> list_status_ch1 = PlotList_StatusValue_Ch1(slave_id).ConvertAll(d => d.ToString());
                    List<string> list_status_ch2 = PlotList_StatusValue_Ch2(slave_id).ConvertAll(d => d.ToString());

                    // Example: offset 1000, count 1012 and stride 5 write rows 1000, 1005 and
                    // 1010, and the offset then moves to 1012.
                    for (int i = csv_rows_offset; i < TimeList.Count; i += csv_rows_interval)
                    {
                        // 各行をカンマで区切ってリストに追加
                        csvLines.Add($"{list_time[i]},{list_rate_ch1[i]},{list_rate_ch2[i]},{list_status_ch1[i]},{list_status_ch2[i]}");
                    }

                    string directory;
                    // An empty path stores under the application's base directory.
                    if (dir_path == null || dir_path == "")
                    {
                        directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OperationData", "Addr" + (slave_id + 1).ToString());
                    }
                    else
                    {
                        directory = Path.Combine(dir_path, "OperationData", "Addr" + (slave_id + 1).ToString());
                    }

                    // Directory.CreateDirectory also creates any missing parent folders.
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    string csvFileName = Path.Combine(directory, "Addr" + (slave_id + 1).ToString() + now.ToString("_yyyyMMdd_HHmmss") + ".csv");

                    // CSVファイルに書き込む
                    try
                    {
                        // A failed write is reported for each slave. The offset still advances, so
                        // those rows are not retried. The message is shown on the UI thread, as the
                        // rollover save runs on the background loop.
                        File.WriteAllLines(csvFileName, csvLines, Encoding.UTF8);
                    }
                    catch
                    {
                        BeginInvoke(new MethodInvoker(delegate { MessageBox.Show("正常に保存されませんでした。", "エラー", MessageBoxButtons.OK); }));
                    }
                }
            }
            // Set to the full count, so the next save starts after every row seen here, whichever
            // slaves were registered.
            csv_rows_offset = TimeList.Count;
        }

        /// <summary>
        /// Undoes the plot offsets. Example: a Ch1 value of 7 becomes 1, a Ch2 value of 2 becomes
        /// 0, and NaN stays NaN.
        /// </summary>
        private List<double> PlotList_StatusValue_Ch1(int slave_id)
        {
            return PlotList_StatusCh1[slave_id].Select(value => value - kStatusOffsetCh1).ToList();
        }
        private List<double> PlotList_StatusValue_Ch2(int slave_id)
        {
            return PlotList_StatusCh2[slave_id].Select(value => value - kStatusOffsetCh2).ToList();
        }

        /// <summary>
        /// DateTimeオブジェクトの秒数を四捨五入で調整する
        /// </summary>
        /// <param name="dt">調整するDateTimeオブジェクト</param>
        /// <returns>秒数が四捨五入されたDateTimeオブジェクト</returns>
        private static DateTime RoundToNearestSecond(DateTime dt)
        {
            // Rounds half up at 500 ms and drops the milliseconds; the result has an unspecified
            // Kind. Example: 12:34:59.700 gives 60 seconds, which becomes 12:35:00 by adding a
            // minute. Adding to dt before reading the parts carries into the hour and the day as
            // well.
            int seconds = dt.Second;
            int milliseconds = dt.Millisecond;

            // ミリ秒が500以上なら秒数を1増やす
            if (milliseconds >= 500)
            {
                seconds += 1;
            }

            // 秒が60を超えた場合は繰り上げ
            if (seconds == 60)
            {
                seconds = 0;
                dt = dt.AddMinutes(1);
            }

            // ミリ秒を0にして返す
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, seconds);
        }

        /// <summary>
        /// Y軸の範囲を固定
        /// </summary>
        /// <param name="formsPlot"></param>
        /// <param name="y_min"></param>
        /// <param name="y_max"></param>
        private static void AxisLockVertical(ScottPlot.WinForms.FormsPlot formsPlot, int y_min, int y_max)
        {
            // A LockedVertical rule pins the left axis so that zoom and pan cannot move it.
            // Clearing the rules first leaves only this one.
            ScottPlot.AxisRules.LockedVertical rule = new(formsPlot.Plot.Axes.Left, y_min, y_max);
            formsPlot.Plot.Axes.Rules.Clear();
            formsPlot.Plot.Axes.Rules.Add(rule);
            formsPlot.Refresh();
        }

        /// <summary>
        /// Plotの横軸を現在時刻の41秒前に合わせる
        /// </summary>
        private void SetAxisLatestPlot()
        {
            // The window ends at the current time and starts 41 seconds earlier.
            DateTime now = RoundToNearestSecond(DateTime.Now); // 秒数を四捨五入
            formsPlot_Rate.Plot.Axes.SetLimitsX(now.AddSeconds(-41).ToOADate(), now.ToOADate());
            formsPlot_Status.Plot.Axes.SetLimitsX(now.AddSeconds(-41).ToOADate(), now.ToOADate());
        }

        private static void SetXAxisFormat(ScottPlot.WinForms.FormsPlot formsPlot)
        {
            // The cast expects DateTimeTicksBottom to install the automatic date-time tick
            // generator. The formatter set on it then decides every tick label.
            ScottPlot.TickGenerators.DateTimeAutomatic dateTimeAutomatic = (ScottPlot.TickGenerators.DateTimeAutomatic)formsPlot.Plot.Axes.DateTimeTicksBottom().TickGenerator;
            dateTimeAutomatic.LabelFormatter = CustomFormatter;
        }

        private static string CustomFormatter(DateTime dt)
        {
            // Ticks at exactly midnight show the culture's short date; all other ticks show the
            // time in 24-hour form.
            if (dt.Hour == 0 && dt.Minute == 0 && dt.Second == 0)
            {
                return dt.ToString("d");
            }
            else
            {
                return dt.ToString("HH:mm:ss");
            }
        }

        private void StatusPlotAuxiliaryAxis()
        {
            // Dotted gray lines at the two offsets, 6 and 2, which are the OFF levels of Ch1 and
            // Ch2.
            var upper_limit = formsPlot_Status.Plot.Add.HorizontalLine(kStatusOffsetCh1, 2, null);
            var lower_limit = formsPlot_Status.Plot.Add.HorizontalLine(kStatusOffsetCh2, 2, null);

            lower_limit.LineWidth = upper_limit.LineWidth = 1;
            upper_limit.LineColor = lower_limit.LineColor = ScottPlot.Colors.Gray;
            lower_limit.LinePattern = upper_limit.LinePattern = ScottPlot.LinePattern.Dotted;
        }

        /// <summary>
        /// Places the initial window and links the axes before the first tick.
        /// </summary>
        private void InitializeSharedAxes()
        {
            SetAxisLatestPlot();
            UpdateLinkedPlots();
        }

        /// <summary>
        /// Maps a channel to -1 for initialising, 1 for startup on and 0 for off. The initialising
        /// flag is checked first.
        /// </summary>
        private static int GetSlaveStatus(OperationData selretro_ch)
        {
            if (Convert.ToBoolean(selretro_ch.IsInitialize))
            {
                return -1;
            }
            else if (Convert.ToBoolean(selretro_ch.IsStartupOn))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        private void UpdateLinkedPlots()
        {
            // X軸のリンクを更新
            formsPlot_Rate.Plot.Axes.UnlinkAll();
            formsPlot_Status.Plot.Axes.UnlinkAll();

            // Both graphs are unlinked first, so each tick starts from exactly these two x-only
            // links. Pan or zoom on either graph's x axis then moves the other.
            formsPlot_Rate.Plot.Axes.Link(formsPlot_Status, x: true, y: false); // 軸をリンクさせる ← 手前の軸をリンクさせる
            formsPlot_Status.Plot.Axes.Link(formsPlot_Rate, x: true, y: false); // 軸をリンクさせる ← 手前の軸をリンクさせる
        }

        private void InitializeSlaveParameterGrid()
        {
            // Built in code rather than in the designer. The only columns are the three defined
            // below, bound by DataPropertyName to each Settings item.
            slaveParameterGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                BackgroundColor = Color.White,
                EditMode = DataGridViewEditMode.EditOnEnter,
                AllowUserToResizeColumns = false,
                AllowUserToResizeRows = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
            };

            DataGridViewTextBoxColumn items = new()
            {
                DataPropertyName = "Name",
                HeaderText = "項目",
                ReadOnly = true,
            };

            DataGridViewTextBoxColumn readValue = new()
            {
                DataPropertyName = "ReadValue",
                HeaderText = "現在値",
                ReadOnly = true,
            };

            // Column index 2 is the only editable column. CellEndEdit, ReplaceComboBoxCell and
            // ReplaceNumericUpDownCell address it by that index.
            DataGridViewTextBoxColumn writeValue = new()
            {
                DataPropertyName = "WriteValue",
                HeaderText = "書込値",
            };

            slaveParameterGrid.Columns.Add(items);
            slaveParameterGrid.Columns.Add(readValue);
            slaveParameterGrid.Columns.Add(writeValue);

            // No rows are bound yet at this point, so only the column widths are scaled.
            AdjustDataGridViewSize(slaveParameterGrid);

            StyleSettingSlaveParameterGrid(slaveParameterGrid);

            // イベントハンドラの登録
            slaveParameterGrid.CellBeginEdit += new DataGridViewCellCancelEventHandler(SlaveParameterGrid_CellBeginEdit);
            // Mono raises CellValidated before the edited value is committed, so the write follows
            // CellEndEdit, which comes after the commit on .NET and Mono alike.
            slaveParameterGrid.CellEndEdit += new DataGridViewCellEventHandler(SlaveParameterGrid_CellEndEdit);
            slaveParameterGrid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(SlaveParameterGrid_RowPrePaint);
            slaveParameterGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(SlaveParameterGrid_DataBindingComplete);
            slaveParameterGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(SlaveParameterGrid_EditingControlShowing);

            // Binding raises DataBindingComplete, where the write cells are swapped for combo and
            // numeric cells.
            slaveParameterGrid.DataSource = setValueTable.Settings;
            SplitTableAreaPanel.Controls.Add(slaveParameterGrid, 0, 0);
            // Mono binds a grid on a tab page that was never shown only when the page is shown; the
            // form's BindingContext binds it now, as on .NET.
            slaveParameterGrid.BindingContext = BindingContext;
        }

        private void SlaveParameterGrid_RowPrePaint(object? sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Colours each row by its channel: names containing ch1 are light blue, ch2 pale
            // orange, all others white. The test is case-sensitive.
            var cellData = setValueTable.Settings[e.RowIndex];

            if (cellData.Name.Contains("ch1"))
            {
                slaveParameterGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
            else if (cellData.Name.Contains("ch2"))
            {
                slaveParameterGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PapayaWhip;
            }
            else
            {
                slaveParameterGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void SlaveParameterGrid_CellBeginEdit(object? sender, DataGridViewCellCancelEventArgs e)
        {
            // The read column is already read-only; this stops editing of the write cell in rows
            // whose kind is ReadOnly.
            if (setValueTable.Settings[e.RowIndex].Kind == SetValueTable.DataKind.ReadOnly)
            {
                e.Cancel = true;
            }
        }

        private void SlaveParameterGrid_DataBindingComplete(object? sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Swaps each row's write cell according to its kind; each helper acts only on rows of
            // its own kind.
            foreach (DataGridViewRow row in slaveParameterGrid.Rows)
            {
                ReplaceComboBoxCell(row);
                ReplaceNumericUpDownCell(row);
            }

            // Secret rows are hidden after each binding pass, and SecretModeStart shows them
            // again.
            setValueTable.SecretItemsShow(slaveParameterGrid, false);
        }

        /// <summary>
        /// セルの編集コントロールが表示された時の処理
        /// </summary>
        private void SlaveParameterGrid_EditingControlShowing(object? sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // With the separator off, 3000 shows as 3000, not 3,000, while it is edited.
            if (e.Control is NumericUpDownEditingControl numericUpDown)
            {
                numericUpDown.ThousandsSeparator = false;
            }
        }

        /// <summary>
        /// 指示出力ボタンがクリックされた時の処理
        /// </summary>
        private void btn_OrderOrigin_Click(object sender, EventArgs e)
        {
            // Orders are sent only while communicating, and always to the displayed slave.
            if (f_in_communication == false)
            {
                return;
            }

            if (radioBtn_SelectCh1.Checked == false && radioBtn_SelectCh2.Checked == false)
            {
                return;
            }

            // These are the codes CreateWriteMessage uses for the ch1 and ch2 origin-run rows,
            // sent with value 1.
            var fun_code = radioBtn_SelectCh1.Checked ? 0x08 : 0x09;

            byte[] data = [0x00, (byte)(fun_code), 0x00, 0x01];
            // Slave addresses on the bus are 1-based, while draw_slave_id indexes Selretro from 0.
            serialCommunication.SendWriteMessage(draw_slave_id + 1, data);
        }

        private void btn_OrderFullyClose_Click(object sender, EventArgs e)
        {
            if (f_in_communication == false)
            {
                return;
            }

            if (radioBtn_SelectCh1.Checked == false && radioBtn_SelectCh2.Checked == false)
            {
                return;
            }

            // These are the codes of the instruction-input-ratio rows; value 0 means 0 percent.
            var fun_code = radioBtn_SelectCh1.Checked ? 0x0F : 0x10;

            byte[] data = [0x00, (byte)(fun_code), 0x00, 0x00];
            serialCommunication.SendWriteMessage(draw_slave_id + 1, data);
        }

        private void btn_OrderFullyOpen_Click(object sender, EventArgs e)
        {
            if (f_in_communication == false)
            {
                return;
            }

            if (radioBtn_SelectCh1.Checked == false && radioBtn_SelectCh2.Checked == false)
            {
                return;
            }

            var fun_code = radioBtn_SelectCh1.Checked ? 0x0F : 0x10;

            // 0x03E8 is 1000, which is 100.0 percent under the ×10 scaling that CellEndEdit
            // applies to the ratio rows.
            byte[] data = [0x00, (byte)(fun_code), 0x03, 0xE8];
            serialCommunication.SendWriteMessage(draw_slave_id + 1, data);
        }

        /// <summary>
        /// DataGridViewのセルの値が変更された時の処理
        /// </summary>
        private void SlaveParameterGrid_CellEndEdit(object? sender, DataGridViewCellEventArgs e)
        {
            // Only an edit in the write column, made while communicating, triggers a write.
            if (!f_in_communication || e.ColumnIndex != 2)
                return;

            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            if (setValueTable.Settings[rowIndex].Kind != SetValueTable.DataKind.ReadOnly)
            {
                var value = slaveParameterGrid[columnIndex, rowIndex].Value;
                // Numeric cells parse directly. A combo cell holds item text, so its item index is
                // used instead: for example 有効 gives 1 and OFF gives 0, which makes the item order
                // the written value.
                if (!double.TryParse(value.ToString(), out double writeValue))
                {
                    writeValue = ((DataGridViewComboBoxCell)slaveParameterGrid[columnIndex, rowIndex]).Items.IndexOf(value.ToString());
                }

                // The row index is cast to SetValueTable.Items, so the Settings rows must be in
                // the enum's order.
                switch ((SetValueTable.Items)rowIndex)
                {
                    // NumericUpDownの最大値制限
                    case SetValueTable.Items.ch1_指示開度:
                        // Clamped to the displayed slave's last read pulse range. The cell is
                        // corrected to show the value actually sent.
                        if (writeValue > Selretro[draw_slave_id].Ch1.PulseRange)
                        {
                            writeValue = Selretro[draw_slave_id].Ch1.PulseRange;
                            slaveParameterGrid.Rows[rowIndex].Cells[columnIndex].Value = Selretro[draw_slave_id].Ch1.PulseRange;
                        }
                        break;
                    case SetValueTable.Items.ch2_指示開度:
                        if (writeValue > Selretro[draw_slave_id].Ch2.PulseRange)
                        {
                            writeValue = Selretro[draw_slave_id].Ch2.PulseRange;
                            slaveParameterGrid.Rows[rowIndex].Cells[columnIndex].Value = Selretro[draw_slave_id].Ch2.PulseRange;
                        }
                        break;
                    // NumericUpDownの最大値制限
                    case SetValueTable.Items.応答待ち時間:
                        if (writeValue > 500)
                        {
                            writeValue = 500;
                            slaveParameterGrid.Rows[rowIndex].Cells[columnIndex].Value = 500;
                        }
                        break;

                    case SetValueTable.Items.ch1_指示入力割合:
                    case SetValueTable.Items.ch2_指示入力割合:
                        if (writeValue > 100)
                        {
                            writeValue = 100;
                            slaveParameterGrid.Rows[rowIndex].Cells[columnIndex].Value = 100;
                        }
                        // Sent in tenths of a percent. Example: 55.5 becomes 555, and a value
                        // above 100 is first cut to 100 and then sent as 1000. The int cast in the
                        // call below drops any further fraction.
                        writeValue *= 10;
                        break;

                    default:
                        break;
                }
                CreateWriteMessage((int)writeValue, rowIndex);
            }
        }

        /// <summary>
        /// Splits the value into two bytes and picks a code by row. Rows without a code return
        /// without sending. Example: 500 becomes high byte 0x01 and low byte 0xF4.
        /// </summary>
        public void CreateWriteMessage(int write_value, int row_index)
        {
            // Only the low 16 bits are kept. Example: 70000 (0x11170) is sent as 0x11 and 0x70.
            byte high = (byte)((write_value & 0xFF00) >> 8);
            byte low = (byte)(write_value & 0xFF);

            byte fun_code;
            switch ((SetValueTable.Items)row_index)
            {
                // fun_code = 0x00
                case SetValueTable.Items.応答待ち時間:
                    fun_code = 0x00;
                    break;
                // fun_code = 0x01
                case SetValueTable.Items.参照開度自動復帰:
                    fun_code = 0x01;
                    break;
                // fun_code = 0x02
                case SetValueTable.Items.ch1_開度参照先:
                    fun_code = 0x02;
                    break;
                // fun_code = 0x06
                case SetValueTable.Items.ch1_指示開度:
                    fun_code = 0x06;
                    break;
                // fun_code = 0x0F
                case SetValueTable.Items.ch1_指示入力割合:
                    fun_code = 0x0F;
                    break;
                // fun_code = 0x08
                case SetValueTable.Items.ch1_基点出し実行:
                    fun_code = 0x08;
                    break;

                // --
                case SetValueTable.Items.ch1_起動入力状態:    // 書き込みコマンドでは変更できない
                case SetValueTable.Items.ch1_現在開度割合:    // ユーザ設定は禁止
                case SetValueTable.Items.ch1_現在開度:        // 読込み専用
                    return;

                // fun_code = 0x03
                case SetValueTable.Items.ch2_開度参照先:
                    fun_code = 0x03;
                    break;
                // fun_code = 0x07
                case SetValueTable.Items.ch2_指示開度:
                    fun_code = 0x07;
                    break;
                // fun_code = 0x10
                case SetValueTable.Items.ch2_指示入力割合:
                    fun_code = 0x10;
                    break;
                // fun_code = 0x09
                case SetValueTable.Items.ch2_基点出し実行:
                    fun_code = 0x09;
                    break;

                // --
                case SetValueTable.Items.ch2_起動入力状態:    // 書き込みコマンドでは変更できない
                case SetValueTable.Items.ch2_現在開度割合:    // ユーザ設定は禁止
                    return;

                default:
                    return;
            }

            // Four data bytes: a zero byte, the code, then the value with the high byte first.
            byte[] data = [0x00, fun_code, high, low];
            serialCommunication.SendWriteMessage(draw_slave_id + 1, data);
        }

        /// <summary>
        /// DataGridViewの書式設定
        /// </summary>
        private static void StyleSettingSlaveParameterGrid(DataGridView dataGridView)
        {
            dataGridView.DefaultCellStyle.ForeColor = Color.Black;
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.LightBlue;
            dataGridView.DefaultCellStyle.Font = new System.Drawing.Font("Yu Gothic UI", 9f);

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Yu Gothic UI", 9f);
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView.AutoResizeRow(0, DataGridViewAutoSizeRowMode.AllCells);

            // 横幅設定
            dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Fill weights of 48, 26 and 26 give the item name about half of the width.
            dataGridView.Columns[0].FillWeight = 48;
            dataGridView.Columns[1].FillWeight = 26;
            dataGridView.Columns[2].FillWeight = 26;
        }

        /// <summary>
        /// Writes the 28 read values by fixed row index, so these indices must match the order of
        /// setValueTable.Settings. Total move pulse is shown multiplied by 10, and units are
        /// appended as text.
        /// </summary>
        private void UpdateTab2TableItems(SlaveDevice Selretro)
        {
            setValueTable.Settings[0].ReadValue = Selretro.Device.ProductType.ToString();
            setValueTable.Settings[1].ReadValue = Selretro.Device.SoftVersion.ToString();
            setValueTable.Settings[2].ReadValue = Selretro.Config.SendDelayTime.ToString() + "ms";
            setValueTable.Settings[3].ReadValue = Selretro.Config.IsRestoreRefPulse.ToString();
            setValueTable.Settings[4].ReadValue = Selretro.Ch1.PulseNow.ToString() + " pulse";
            setValueTable.Settings[5].ReadValue = Selretro.Ch1.PulseTarget.ToString() + " pulse";
            setValueTable.Settings[6].ReadValue = Selretro.Ch1.RateNow.ToString() + " %";
            setValueTable.Settings[7].ReadValue = Selretro.Ch1.RateTarget.ToString() + " %";
            setValueTable.Settings[8].ReadValue = Selretro.Ch1.IsStartupOn.ToString();
            setValueTable.Settings[9].ReadValue = Selretro.Ch1.IsInitialize.ToString();
            setValueTable.Settings[10].ReadValue = Selretro.Ch1.PulseRange.ToString() + " pulse";
            setValueTable.Settings[11].ReadValue = Selretro.Ch1.PulseFormula.ToString();
            setValueTable.Settings[12].ReadValue = Selretro.Ch1.SamplingTime.ToString();
            setValueTable.Settings[13].ReadValue = Selretro.Ch1.ReferenceSource.ToString();
            setValueTable.Settings[14].ReadValue = (Selretro.Ch1.TotalMovePulse * 10).ToString();
            setValueTable.Settings[15].ReadValue = Selretro.Ch1.TotalResetCount.ToString();
            setValueTable.Settings[16].ReadValue = Selretro.Ch2.PulseNow.ToString() + " pulse";
            setValueTable.Settings[17].ReadValue = Selretro.Ch2.PulseTarget.ToString() + " pulse";
            setValueTable.Settings[18].ReadValue = Selretro.Ch2.RateNow.ToString() + " %";
            setValueTable.Settings[19].ReadValue = Selretro.Ch2.RateTarget.ToString() + " %";
            setValueTable.Settings[20].ReadValue = Selretro.Ch2.IsStartupOn.ToString();
            setValueTable.Settings[21].ReadValue = Selretro.Ch2.IsInitialize.ToString();
            setValueTable.Settings[22].ReadValue = Selretro.Ch2.PulseRange.ToString() + " pulse";
            setValueTable.Settings[23].ReadValue = Selretro.Ch2.PulseFormula.ToString();
            setValueTable.Settings[24].ReadValue = Selretro.Ch2.SamplingTime.ToString();
            setValueTable.Settings[25].ReadValue = Selretro.Ch2.ReferenceSource.ToString();
            setValueTable.Settings[26].ReadValue = (Selretro.Ch2.TotalMovePulse * 10).ToString();
            setValueTable.Settings[27].ReadValue = Selretro.Ch2.TotalResetCount.ToString();
        }
        /// <summary>
        /// Puts a dash in every read cell. It is used when the displayed slave is not online and
        /// when communication stops.
        /// </summary>
        private void ResetTableItem(SlaveDevice Selretro)
        {
            setValueTable.Settings[0].ReadValue = "―";
            setValueTable.Settings[1].ReadValue = "―";
            setValueTable.Settings[2].ReadValue = "―";
            setValueTable.Settings[3].ReadValue = "―";
            setValueTable.Settings[4].ReadValue = "―";
            setValueTable.Settings[5].ReadValue = "―";
            setValueTable.Settings[6].ReadValue = "―";
            setValueTable.Settings[7].ReadValue = "―";
            setValueTable.Settings[8].ReadValue = "―";
            setValueTable.Settings[9].ReadValue = "―";
            setValueTable.Settings[10].ReadValue = "―";
            setValueTable.Settings[11].ReadValue = "―";
            setValueTable.Settings[12].ReadValue = "―";
            setValueTable.Settings[13].ReadValue = "―";
            setValueTable.Settings[14].ReadValue = "―";
            setValueTable.Settings[15].ReadValue = "―";
            setValueTable.Settings[16].ReadValue = "―";
            setValueTable.Settings[17].ReadValue = "―";
            setValueTable.Settings[18].ReadValue = "―";
            setValueTable.Settings[19].ReadValue = "―";
            setValueTable.Settings[20].ReadValue = "―";
            setValueTable.Settings[21].ReadValue = "―";
            setValueTable.Settings[22].ReadValue = "―";
            setValueTable.Settings[23].ReadValue = "―";
            setValueTable.Settings[24].ReadValue = "―";
            setValueTable.Settings[25].ReadValue = "―";
            setValueTable.Settings[26].ReadValue = "―";
            setValueTable.Settings[27].ReadValue = "―";
        }

        /// <summary>
        /// Gives RW_Binary rows a combo in the write column. Item order matters because CellEndEdit
        /// sends the item's index: for 開度参照先, 電流入力 is 0 and 通信指示 is 1.
        /// </summary>
        private void ReplaceComboBoxCell(DataGridViewRow row)
        {
            var cellData = setValueTable.Settings[row.Index];

            if (cellData.Kind == SetValueTable.DataKind.RW_Binary)
            {
                DataGridViewComboBoxCell cbCell = new();

                if (cellData.Name.Contains("参照開度自動復帰"))
                {
                    cbCell.Items.AddRange("無効", "有効");
                }
                else if (cellData.Name.Contains("開度参照先"))
                {
                    cbCell.Items.AddRange("電流入力", "通信指示");
                }
                else
                {
                    cbCell.Items.AddRange("OFF", "ON");
                }

                cbCell.FlatStyle = FlatStyle.Flat;
                row.Cells[2] = cbCell;
            }
        }

        /// <summary>
        /// Gives RW_Value rows a numeric up-down in the write column, by default 0 to 100 in whole
        /// steps. Names are compared with the enum member names, so the Settings names must equal
        /// them.
        /// </summary>
        private void ReplaceNumericUpDownCell(DataGridViewRow row)
        {
            var cellData = setValueTable.Settings[row.Index];

            if (cellData.Kind == SetValueTable.DataKind.RW_Value)
            {
                int minValue = 0;
                int maxValue = 100;
                int places = 0;
                decimal increment = decimal.One;
                string format = "N0";

                if (cellData.Name == SetValueTable.Items.応答待ち時間.ToString())
                {
                    maxValue = 500;
                }
                else if (cellData.Name == SetValueTable.Items.ch1_指示入力割合.ToString() || cellData.Name == SetValueTable.Items.ch2_指示入力割合.ToString())
                {
                    maxValue = 100;
                    places = 1;
                    // With scale 1 this value is 0.1, so the ratio rows step by a tenth and show
                    // one decimal.
                    increment = new decimal(1, 0, 0, false, 1);
                    format = "N1";
                }
                else if (cellData.Name == SetValueTable.Items.ch1_指示開度.ToString() || cellData.Name == SetValueTable.Items.ch2_指示開度.ToString())
                {
                    // The box allows up to 3000, and CellEndEdit further clamps the value to the
                    // slave's pulse range.
                    maxValue = 3000;
                }

                DataGridViewNumericUpDownCell upDownCell = new()
                {
                    Minimum = minValue,
                    Maximum = maxValue,
                    DecimalPlaces = places,
                    Increment = increment,
                    Style = { Format = format }
                };

                row.Cells[2] = upDownCell;
            }
        }

        /// ------------------ implement tab 3 -------------------
        // for grid view controller
        private SetValueTable setValueTable = null!;
        /// <summary>
        /// Bound to setValueTable.Settings; its write column is index 2.
        /// </summary>
        public DataGridView slaveParameterGrid = null!; // 設定値一覧 DataGridView
        private DataGridViewNumericUpDownColumn? numericUpDownColumn;

        /// <summary>
        /// Builds the grid, loads the saved registrations into it, and hooks the group-box leave
        /// handlers that hide the tip label.
        /// </summary>
        private void InitializeTab3Contents()
        {
            InitializeSystemConfigGrid();
            LoadSystemSettings();

            this.groupBox_CsvDirectory.MouseLeave += new System.EventHandler(groupBox_CsvDirectory_MouseLeave);
            this.groupBox_StorePeriod.MouseLeave += new System.EventHandler(groupBox_StorePeriod_MouseLeave);
            this.groupBox_RecordingTime.MouseLeave += new System.EventHandler(groupBox_RecordingTime_MouseLeave);
            lbl_tips.Text = "";
        }

        private void InitializeSystemConfigGrid()
        {
            // The column names isUse, slave_id and device_name are the keys that every other
            // method uses to read these cells.
            DataGridViewCheckBoxColumn isUseColumn = new()
            {
                HeaderText = "登録",
                Name = "isUse",
                Resizable = DataGridViewTriState.False,
                Width = 55
            };
            systemConfigGrid.Columns.Add(isUseColumn);

            // スレーブIDのカラム
            DataGridViewTextBoxColumn slaveIdColumn = new()
            {
                HeaderText = "ID",
                Name = "slave_id",
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            systemConfigGrid.Columns.Add(slaveIdColumn);

            // 「機器名」のカラム
            DataGridViewTextBoxColumn deviceNameColumn = new()
            {
                HeaderText = "機器名称",
                Name = "device_name",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            systemConfigGrid.Columns.Add(deviceNameColumn);

            // Scales the fixed 55-pixel check column by the DPI before the columns are switched to
            // fill.
            AdjustDataGridViewSize(systemConfigGrid);

            StyleSettingSystemConfigGrid(systemConfigGrid);

            // スレーブ数分の行を追加
            // Mono raises CellValueChanged for each value that Rows.Add sets, before the ID cell is
            // filled, so the handler is detached while the rows are added.
            systemConfigGrid.CellValueChanged -= systemConfigGrid_CellValueChanged;
            for (int i = 1; i <= kSlaveIdMax; i++)
            {
                systemConfigGrid.Rows.Add(false, i, "スレーブ" + i.ToString());
            }
            systemConfigGrid.CellValueChanged += systemConfigGrid_CellValueChanged;

            // セル表示設定
            systemConfigGrid.DefaultCellStyle.ForeColor = Color.Black;
            systemConfigGrid.DefaultCellStyle.BackColor = Color.White;
            systemConfigGrid.DefaultCellStyle.SelectionForeColor = Color.Black;
            systemConfigGrid.DefaultCellStyle.SelectionBackColor = Color.LightBlue;
            systemConfigGrid.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// DataGridViewの書式設定
        /// </summary>
        private static void StyleSettingSystemConfigGrid(DataGridView dataGridView)
        {
            dataGridView.DefaultCellStyle.ForeColor = Color.Black;
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.LightBlue;
            dataGridView.DefaultCellStyle.Font = new System.Drawing.Font("Yu Gothic UI", 10f);

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Yu Gothic UI", 10f);
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 値を中央揃えにする
            dataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // ヘッダーとセルの幅を設定
            dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridView.Columns[0].FillWeight = 8;
            dataGridView.Columns[1].FillWeight = 6;
            dataGridView.Columns[2].FillWeight = 80;
        }

        /// <summary>
        /// Copies the edited row's name and check state into the matching SlaveDevice and refreshes
        /// its tile. A change in any column rewrites both fields.
        /// </summary>
        private void systemConfigGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices come from header cells and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Column "slave_id" holds the 1-based ID, so one is subtracted to index Selretro.
                int slave_id = Convert.ToInt32(systemConfigGrid.Rows[e.RowIndex].Cells["slave_id"].Value) - 1;
                if (Selretro[slave_id] != null)
                {
                    Selretro[slave_id].Device.Name = systemConfigGrid.Rows[e.RowIndex].Cells["device_name"].Value?.ToString() ?? string.Empty;
                    // The check box value is a bool (Mono draws the strings "True"/"False" unchecked).
                    // Convert.ToBoolean also accepts those strings.
                    Selretro[slave_id].Device.IsRegistered = Convert.ToBoolean(systemConfigGrid.Rows[e.RowIndex].Cells["isUse"].Value);
                }
                // Called even before the tiles exist; in that case UpdateTab1Device returns at
                // once.
                UpdateTab1Device(slave_id);
            }
        }

        /// <summary>
        /// The chosen folder shows in the text box and takes effect at the next start, when it is
        /// copied to csv_store_path. Cancel keeps the old path.
        /// </summary>
        private void btn_SelectPath_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtBox_StorePath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Mirrors the normal-log check box.
        /// </summary>
        public bool f_store_normal_log = false;

        // 正常ログチェックボックスの状態を反映
        private void chkBox_SaveNormalLog_CheckedChanged(object sender, EventArgs e)
        {
            f_store_normal_log = chkBox_SaveNormalLog.Checked;
        }

        /// <summary>
        /// Reads grid rows 0 to 8 into the keys slave_1 to slave_9 and saves them.
        /// </summary>
        private void SaveSystemSettings()
        {
            for (int i = 0; i < kSlaveIdMax; i++)
            {
                string key = $"slave_{i + 1}";
                // Each slave is stored as "name,True|False". Load takes the last field as the flag,
                // so a comma inside the name is kept.
                string value = $"{systemConfigGrid.Rows[i].Cells["device_name"].Value},{systemConfigGrid.Rows[i].Cells["isUse"].Value}";
                Properties.Settings.Default[key] = value;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Fills the grid from the saved keys. Setting the cells raises
        /// systemConfigGrid_CellValueChanged, which copies the values into Selretro.
        /// </summary>
        private void LoadSystemSettings()
        {
            try
            {
                for (int i = 1; i <= kSlaveIdMax; i++)
                {
                    string key = $"slave_{i}";
                    // A missing entry leaves that row with its default name and an unchecked box.
                    string? storedValue = Properties.Settings.Default[key]?.ToString();
                    if (storedValue != null)
                    {
                        string[] values = storedValue.Split(',');
                        // Any entry that does not end in a parseable bool after the name throws, and
                        // the catch resets all nine slaves to defaults, not just the bad one.
                        if (values.Length >= 2 && bool.TryParse(values[values.Length - 1], out bool isUse))
                        {
                            // All fields except the last are joined back. Example: "Pump,A,True"
                            // gives the name "Pump,A" and a checked box.
                            systemConfigGrid.Rows[i - 1].Cells["device_name"].Value = string.Join(",", values, 0, values.Length - 1);
                            systemConfigGrid.Rows[i - 1].Cells["isUse"].Value = isUse;
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                }
            }
            catch
            {
                UseDefaultSystemSettings();
            }
        }

        /// <summary>
        /// Writes and shows the default names スレーブ1 to スレーブ9, all unregistered, then registers
        /// slave 1 and saves.
        /// </summary>
        private void UseDefaultSystemSettings()
        {
            for (int i = 1; i <= kSlaveIdMax; i++)
            {
                Properties.Settings.Default[$"slave_{i}"] = $"スレーブ{i},False";
                systemConfigGrid.Rows[i - 1].Cells["device_name"].Value = $"スレーブ{i}";
                systemConfigGrid.Rows[i - 1].Cells["isUse"].Value = false;
            }
            Properties.Settings.Default["slave_1"] = $"スレーブ1,True";
            systemConfigGrid.Rows[0].Cells["isUse"].Value = true;
            Properties.Settings.Default.Save();
        }

        private void btn_LogClear_Click(object sender, EventArgs e)
        {
            logManager.ClearLogTextBox();
        }

        private void btn_LogSave_Click(object sender, EventArgs e)
        {
            logManager.SaveLog();
        }

        /// <summary>
        /// Limits the periods each interval allows: 1 s allows only seven days, 5 s up to 60 days,
        /// 10 s up to 120 days, and 30 s or 60 s allows every period, including unlimited. A
        /// checked period that becomes disabled moves to the longest period still allowed.
        /// </summary>
        private void radioBtnInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_Interval_1s.Checked)
            {
                radioBtn_Period_30days.Enabled = false;
                radioBtn_Period_60days.Enabled = false;
                radioBtn_Period_90days.Enabled = false;
                radioBtn_Period_120days.Enabled = false;
                radioBtn_Period_Unlimited.Enabled = false;
                if (!radioBtn_Period_1week.Checked)
                {
                    radioBtn_Period_1week.Checked = true;
                }
            }
            else if (radioBtn_Interval_5s.Checked)
            {
                radioBtn_Period_30days.Enabled = true;
                radioBtn_Period_60days.Enabled = true;
                radioBtn_Period_90days.Enabled = false;
                radioBtn_Period_120days.Enabled = false;
                radioBtn_Period_Unlimited.Enabled = false;
                if (radioBtn_Period_90days.Checked || radioBtn_Period_120days.Checked || radioBtn_Period_Unlimited.Checked)
                {
                    radioBtn_Period_60days.Checked = true;
                }

            }
            else if (radioBtn_Interval_10s.Checked)
            {
                radioBtn_Period_30days.Enabled = true;
                radioBtn_Period_60days.Enabled = true;
                radioBtn_Period_90days.Enabled = true;
                radioBtn_Period_120days.Enabled = true;
                radioBtn_Period_Unlimited.Enabled = false;
                if (radioBtn_Period_Unlimited.Checked)
                {
                    radioBtn_Period_120days.Checked = true;
                }
            }
            else
            {
                radioBtn_Period_30days.Enabled = true;
                radioBtn_Period_60days.Enabled = true;
                radioBtn_Period_90days.Enabled = true;
                radioBtn_Period_120days.Enabled = true;
                radioBtn_Period_Unlimited.Enabled = true;
            }
        }

        /// <summary>
        /// Hovering over the folder area shows its tip; the matching leave handler hides the label
        /// again.
        /// </summary>
        private void groupBox_CsvDirectory_MouseHover(object sender, EventArgs e)
        {
            lbl_tips.Text = "指定されたパスに「OperationData」フォルダを作成し\nスレーブの運転データをcsv形式で保存します。\n未指定の場合は本アプリの場所に保存します。";
            lbl_tips.Visible = true;
        }

        private void groupBox_StorePeriod_MouseHover(object sender, EventArgs e)
        {
            lbl_tips.Text = "指定した間隔毎に運転データを記録します。";
            lbl_tips.Visible = true;
        }

        private void groupBox_RecordingTime_MouseHover(object sender, EventArgs e)
        {
            lbl_tips.Text = "指定した期間まで1つのcsvファイルに保存できます。\nその期間を過ぎると一旦csvファイルに保存し、\n自動的に新規ファイルで記録を再開します。";
            lbl_tips.Visible = true;
        }

        private void groupBox_CsvDirectory_MouseLeave(object? sender, EventArgs e)
        {
            lbl_tips.Visible = false;
        }

        private void groupBox_StorePeriod_MouseLeave(object? sender, EventArgs e)
        {
            lbl_tips.Visible = false;
        }

        private void groupBox_RecordingTime_MouseLeave(object? sender, EventArgs e)
        {
            lbl_tips.Visible = false;
        }

        /// <summary>
        /// Shows the version dialog modally; its result changes nothing.
        /// </summary>
        private void btn_OpenVersion_Click(object sender, EventArgs e)
        {
            if (ver_Display?.ShowDialog() == DialogResult.OK)
            {
            }
        }
    }
}

/*
 * Maps stored setting indices to serial parameters. The constructor fills the combo boxes, then
 * ComSetupFormInitialize loads the four stored strings into the controls, copies them into
 * serialPortManager.Setting, and writes them back to the settings. OK applies, stores and saves
 * the values. Any other close reloads the stored values, undoing both the controls and the
 * manager's setting.
 */
using System.IO.Ports;

namespace CalnoLia
{
    /// <summary>
    /// 通信設定ダイアログ. Starts from the stored user settings; OK writes the choice into
    /// serialPortManager.Setting and saves it, キャンセル keeps the stored one.
    /// </summary>
    public partial class Form_ComSetup : Form
    {
        // 選択肢（Properties.Settings の bps, parity はこの配列のインデックス）
        private static readonly int[] baudRates = [4800, 9600, 19200, 38400, 57600, 115200];
        /// <summary>
        /// The order must match the combo box texts and the stored parity index.
        /// </summary>
        private static readonly Parity[] parities = [Parity.None, Parity.Even, Parity.Odd];

        private SerialPortManager serialPortManager;

        public Form_ComSetup(SerialPortManager serialPortManager)
        {
            InitializeComponent();

            this.serialPortManager = serialPortManager;
            cmb_BaudRate.Items.AddRange(baudRates.Select(bps => (object)bps.ToString()).ToArray());
            cmb_Parity.Items.AddRange(["なし", "偶数", "奇数"]);

            ComSetupFormInitialize();
        }

        // 保存済みの設定を画面と通信設定に戻す
        public void ComSetupFormInitialize()
        {
            // Throws if a stored string is not an integer or the index falls outside the combo box
            // items.
            cmb_BaudRate.SelectedIndex = int.Parse(Properties.Settings.Default.bps);
            cmb_Parity.SelectedIndex = int.Parse(Properties.Settings.Default.parity);
            // A stored value outside the control's Minimum/Maximum throws.
            numUpDown_SendWait.Value = int.Parse(Properties.Settings.Default.send_delay);
            numUpDown_Timeout.Value = int.Parse(Properties.Settings.Default.timeout);

            ApplySetting();
            // Mono saves a setting that was never assigned as empty, so the loaded values are
            // assigned back before any Save.
            StoreSetting();
        }

        private void ApplySetting()
        {
            SerialComSettings setting = serialPortManager.Setting;
            setting.BaudRate = baudRates[cmb_BaudRate.SelectedIndex];
            setting.Parity = parities[cmb_Parity.SelectedIndex];
            // パリティなしの場合はストップビット2
            setting.StopBit = setting.Parity == Parity.None ? StopBits.Two : StopBits.One;
            setting.SendWait = (int)numUpDown_SendWait.Value;
            setting.ResponseTimeout = (int)numUpDown_Timeout.Value;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            ApplySetting();
            StoreSetting();
            // StoreSetting runs first, so Save writes the values just applied.
            Properties.Settings.Default.Save();
        }

        private void StoreSetting()
        {
            Properties.Settings.Default.bps = cmb_BaudRate.SelectedIndex.ToString();
            Properties.Settings.Default.parity = cmb_Parity.SelectedIndex.ToString();
            Properties.Settings.Default.send_delay = numUpDown_SendWait.Value.ToString();
            Properties.Settings.Default.timeout = numUpDown_Timeout.Value.ToString();
        }

        private void Form_ComSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // キャンセル・×ボタンでは入力を破棄
            if (DialogResult != DialogResult.OK)
            {
                ComSetupFormInitialize();
            }
        }
    }
}

/*
 * Drives Form1's communication-settings dialog and its Modbus log, with each test opening a fresh
 * form after the stored settings are reset. The tests check that accepted choices reach the serial
 * port and survive a reopen, while Cancel changes nothing. They also check that normal frames
 * reach the log only when asked, and that a saved log file matches the text box.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace CalnoLia.Tests
{
    public class ComSetupAndLogTests : IDisposable
    {
        private readonly Form1 form;

        public ComSetupAndLogTests()
        {
            Ui.ResetSettings();
            form = Ui.Open();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Options are chosen by list index. In the tests, baud index 1 and parity index 1 come out
        /// as 9600 and Even.
        /// </summary>
        private void ChooseSettings(int baudRate, int parity, int sendWait, int timeout, bool accept) =>
            Ui.Answering(() => Ui.Get<Button>(form, "btn_ComSetting").PerformClick(), window =>
            {
                Ui.Get<ComboBox>(window, "cmb_BaudRate").SelectedIndex = baudRate;
                Ui.Get<ComboBox>(window, "cmb_Parity").SelectedIndex = parity;
                Ui.Get<NumericUpDown>(window, "numUpDown_SendWait").Value = sendWait;
                Ui.Get<NumericUpDown>(window, "numUpDown_Timeout").Value = timeout;
                ((Button)(accept ? window.AcceptButton : window.CancelButton)).PerformClick();
            });

        [Fact]
        public void ChosenSettingsReachThePortAndSurviveARestart()
        {
            Button start = Ui.Get<Button>(form, "btn_ComStart");
            Button setting = Ui.Get<Button>(form, "btn_ComSetting");
            // The settings button stays disabled until a port is selected, and the start button
            // stays disabled until settings have been accepted.
            Assert.False(setting.Enabled);
            form.Cmb_ComPort.Items.Add("/dev/ttyUSB9");
            form.Cmb_ComPort.SelectedIndex = form.Cmb_ComPort.Items.Count - 1;
            Assert.True(setting.Enabled);
            Assert.False(start.Enabled);

            ChooseSettings(1, 1, 20, 500, accept: true);
            Assert.True(start.Enabled);
            SerialPortManager manager = Ui.Get<SerialPortManager>(form, "serialPortManager");
            SerialPort port = Ui.Get<SerialPort>(manager, "serialPort");
            Assert.Equal((9600, Parity.Even, StopBits.One, "/dev/ttyUSB9"), (port.BaudRate, port.Parity, port.StopBits, port.PortName));
            Assert.Equal((20, 500), (manager.SendWait, manager.Setting.ResponseTimeout));

            // キャンセル keeps what was chosen before.
            ChooseSettings(4, 0, 0, 100, accept: false);
            Assert.Equal((9600, Parity.Even, 20, 500), (manager.Setting.BaudRate, manager.Setting.Parity, manager.SendWait, manager.Setting.ResponseTimeout));

            // The form is closed and the settings reloaded before reopening, so the values checked
            // come from storage.
            form.Close();
            Ui.Settings.Reload();
            using Form1 restarted = Ui.Open();
            SerialComSettings stored = Ui.Get<SerialPortManager>(restarted, "serialPortManager").Setting;
            Assert.Equal((9600, Parity.Even, StopBits.One, 20, 500), (stored.BaudRate, stored.Parity, stored.StopBit, stored.SendWait, stored.ResponseTimeout));
            restarted.Close();
        }

        [Fact]
        public void LogKeepsErrorsAndNormalFramesOnlyWhenAsked()
        {
            LogManager log = Ui.Get<LogManager>(form, "logManager");
            CheckBox normal = Ui.Get<CheckBox>(form, "chkBox_SaveNormalLog");

            // The writes run off the UI thread, as the communication loop's do. The normal line is
            // left out while chkBox_SaveNormalLog is unchecked.
            Task.Run(() => { log.WriteLog("送信 Addr1: 01 03", false); log.WriteLog("エラー Addr3: 応答タイムアウト", true); }).Wait();
            Ui.Pump(100);
            Assert.DoesNotContain("送信 Addr1", form.TxtBox_ModbusLog.Text);
            Assert.Contains("エラー Addr3: 応答タイムアウト", form.TxtBox_ModbusLog.Text);

            normal.Checked = true;
            // With the box checked, a normal line written on the UI thread appears at once.
            log.WriteLog("受信 Addr1: 01 03 32", false);
            Assert.Contains("受信 Addr1: 01 03 32", form.TxtBox_ModbusLog.Text);

            // PerformClick acts only on a control that can be selected, so the tab is chosen and
            // the log area shown first.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            Ui.Get<GroupBox>(form, "groupBox_LogArea").Visible = true;
            Ui.Get<Button>(form, "btn_LogClear").PerformClick();
            Assert.Equal("", form.TxtBox_ModbusLog.Text);
        }

        [Fact]
        public void SavedLogFileHoldsTheLogText()
        {
            Ui.Get<LogManager>(form, "logManager").WriteLog("エラー Addr2: フレーム異常 01 83 02", true);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModbusLog");
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : [];
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            Ui.Get<GroupBox>(form, "groupBox_LogArea").Visible = true;

            List<string> titles = Ui.Answering(() => Ui.Get<Button>(form, "btn_LogSave").PerformClick());

            // Comparing the folder's file lists before and after picks out the one new file;
            // exactly one window appears while saving.
            string saved = Directory.GetFiles(folder).Except(before).Single();
            Assert.Equal(form.TxtBox_ModbusLog.Text, File.ReadAllText(saved));
            Assert.Single(titles);
        }
    }
}

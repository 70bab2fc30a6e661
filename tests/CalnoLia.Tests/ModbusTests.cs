/*
 * Integration tests that drive the main window against simulated units over a serial line. They
 * cover polling, settings-table writes, quick channel operations, CSV saving on stop, a failed
 * file rollover and the judging of reply frames. Every test gets a fresh window with stored
 * settings reset and addresses 1, 2 and 3 registered. The simulator answers only 1 and 2, so
 * address 3 always stays silent.
 */
using System.Windows.Forms;
using UnitSimulator;
using Xunit;
using static CalnoLia.DeviceData._CommunicationStatus;

namespace CalnoLia.Tests
{
    /// <summary>
    /// IClassFixture creates one UnitLine (the socat pty pair and its simulator) for the whole
    /// class, and every test reuses it.
    /// </summary>
    public class ModbusTests : IClassFixture<UnitLine>, IDisposable
    {
        private readonly UnitLine line;
        private readonly Form1 form;

        public ModbusTests(UnitLine line)
        {
            this.line = line;
            // Settings are reset before the window is created, so a test does not start from
            // values an earlier test saved.
            Ui.ResetSettings();
            form = Ui.Open();
            line.Connect(form, 1, 2, 3);
        }

        public void Dispose()
        {
            // The start button toggles communication, so it is clicked only while communication
            // runs; otherwise closing would begin a new session.
            if (Ui.Get<bool>(form, "f_in_communication")) line.Stop(form);
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void PollingFillsTheUnitsAndAnUnansweredUnitBecomesError()
        {
            line.Start(form);

            // Units 1 and 2 have simulated counterparts and come online, while address 3 never
            // answers, times out and is marked as an error.
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Device.CommunicationStatus == kOnline && Ui.Unit(form, 2).Device.CommunicationStatus == kOnline));
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 3).Device.CommunicationStatus == kError));
            SlaveDevice unit = Ui.Unit(form, 1);
            Assert.Equal(1.23, unit.Device.SoftVersion);
            Assert.Equal(3000, unit.Ch1.PulseRange);
            Assert.Equal(OperationData._StartUp.ON, unit.Ch2.IsStartupOn);
            Assert.Contains("Addr3: 応答タイムアウト", form.TxtBox_ModbusLog.Text);

            // Settings applied again while the port is open reach it.
            SerialPortManager manager = Ui.Get<SerialPortManager>(form, "serialPortManager");
            // The baud rate is changed on the stored setting and reapplied while the port is still
            // open, to show the open port picks it up.
            manager.Setting.BaudRate = 9600;
            manager.ConfigurePort(manager.Setting);
            Assert.Equal(9600, manager.BaudRate);
        }

        [Fact]
        public void ATableWriteReachesTheUnit()
        {
            line.Start(form);
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Device.CommunicationStatus == kOnline));

            Ui.EnterValue(form, SetValueTable.Items.ch1_指示入力割合, "50");

            // The entered 50 arrives as 500 in the register, a factor of ten, and polling then
            // reads it back as 50.0.
            Assert.True(Ui.WaitUntil(() => line.Simulator.Unit(1)[Register.TargetRate_ch1] == 500));
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Ch1.RateNow == 50.0));

            Ui.EnterValue(form, SetValueTable.Items.参照開度自動復帰, "有効");
            // Enabling the option writes 1, and the table's read column shows the option once the
            // next poll returns.
            Assert.True(Ui.WaitUntil(() => line.Simulator.Unit(1)[Register.RestoreRefPulse] == 1));
            Assert.True(Ui.WaitUntil(() => Ui.Get<SetValueTable>(form, "setValueTable").Settings[(int)SetValueTable.Items.参照開度自動復帰].ReadValue == "有効"));
        }

        [Fact]
        public void QuickOperationsActOnTheChosenChannel()
        {
            line.Start(form);
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Device.CommunicationStatus == kOnline));
            // The second tab is selected and pumped so its controls exist and are shown before the
            // radio buttons and buttons are used.
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Ui.Pump(100);
            SimulatedUnit unit = line.Simulator.Unit(1);
            // These baselines show later that the operations leave the other channel untouched.
            ushort ch1Target = unit[Register.TargetRate_ch1];
            ushort ch2Resets = unit[Register.TotalResetCount_ch2];

            Ui.Get<RadioButton>(form, "radioBtn_SelectCh2").Checked = true;
            Ui.Get<Button>(form, "btn_OrderFullyOpen").PerformClick();
            // Fully open sets channel 2's target to 1000 while channel 1's target keeps its
            // earlier value.
            Assert.True(Ui.WaitUntil(() => unit[Register.TargetRate_ch2] == 1000));
            Assert.Equal(ch1Target, unit[Register.TargetRate_ch1]);
            Ui.Get<Button>(form, "btn_OrderFullyClose").PerformClick();
            Assert.True(Ui.WaitUntil(() => unit[Register.TargetRate_ch2] == 0));

            ushort resets = unit[Register.TotalResetCount_ch1];
            Ui.Get<RadioButton>(form, "radioBtn_SelectCh1").Checked = true;
            Ui.Get<Button>(form, "btn_OrderOrigin").PerformClick();
            // Origin must raise channel 1's reset count by exactly one, both in the simulator and
            // in the polled data, and leave channel 2's count alone.
            Assert.True(Ui.WaitUntil(() => unit[Register.TotalResetCount_ch1] == resets + 1));
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Ch1.TotalResetCount == resets + 1));
            Assert.Equal(ch2Resets, unit[Register.TotalResetCount_ch2]);
        }

        [Fact]
        public void StopSavesTheCsvAndClosingIsRefusedWhileCommunicating()
        {
            string folder = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
            Ui.Get<TextBox>(form, "txtBox_StorePath").Text = folder;
            line.Start(form);
            // At least three poll samples are collected, so the saved files have rows to check.
            Assert.True(Ui.WaitUntil(() => Ui.Get<List<DateTime>>(form, "TimeList").Count >= 3));

            // Closing while communicating must raise one box titled Message and leave the window
            // open.
            List<string> titles = Ui.Answering(form.Close);
            Assert.Equal(["Message"], titles);
            Assert.True(form.Visible);

            line.Stop(form);
            Assert.All([1, 2, 3], address => Assert.Equal(kOffline, Ui.Unit(form, address).Device.CommunicationStatus));
            foreach (int address in new[] { 1, 2, 3 })
            {
                // Each registered address gets exactly one CSV file of at least five lines, and
                // unregistered address 4 gets no folder.
                string[] lines = File.ReadAllLines(Directory.GetFiles(Path.Combine(folder, "OperationData", "Addr" + address)).Single());
                Assert.True(lines.Length >= 5);
            }
            Assert.False(Directory.Exists(Path.Combine(folder, "OperationData", "Addr4")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ARolloverWhileCommunicatingReportsAFailedWriteOnTheWindow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
            Ui.Get<TextBox>(form, "txtBox_StorePath").Text = folder;
            // Unit 1's file names for the next minute are taken by folders, so its writes fail.
            for (int second = 0; second < 60; second++)
            {
                // Folders named like unit 1's CSV file for each second of the next minute occupy
                // those names, so creating its file fails.
                Directory.CreateDirectory(Path.Combine(folder, "OperationData", "Addr1", "Addr1" + DateTime.Now.AddSeconds(second).ToString("_yyyyMMdd_HHmmss") + ".csv"));
            }
            line.Start(form);
            // A limit of three rows forces a rollover soon after start.
            Ui.Set(form, "csv_rows_limit", 3);

            string addr2 = Path.Combine(folder, "OperationData", "Addr2");
            List<string> titles = Ui.Answering(() =>
            {
                Assert.True(Ui.WaitUntil(() => Directory.Exists(addr2)));
                // Once Addr2's folder exists, the limit is raised far out of reach so no second
                // rollover happens, and Addr2's single file is then checked for five lines.
                Ui.Set(form, "csv_rows_limit", int.MaxValue / 2);
                Ui.Pump(500);
                Assert.Equal(5, File.ReadAllLines(Directory.GetFiles(addr2).Single()).Length);
                Directory.Delete(Path.Combine(folder, "OperationData", "Addr1"), true);
                line.Stop(form);
            });

            // The whole sequence must raise exactly one modal window, titled with the error
            // caption.
            Assert.Equal(["エラー"], titles);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReplyFramesAreJudgedByLengthCrcAddressAndEcho()
        {
            // A Modbus write-single-register request (function 06) for address 1, whose correct
            // reply is an exact 8-byte echo including the CRC.
            byte[] request = [0x01, 0x06, 0x00, 0x0F, 0x01, 0xF4];
            byte[] frame = [.. request, .. Simulator.Crc16(request, request.Length)];
            byte[] Reply(params byte[] body) => [.. body, .. Simulator.Crc16(body, body.Length)];

            Assert.Equal(MasterEvent.kReplyReception, SerialCommunication.CheckReply(frame, frame, 8));
            // An empty reply counts as a timeout; short or wrong-CRC replies, a changed value and
            // an exception reply (function 0x86) count as frame errors; a valid frame from address
            // 2 counts as an unexpected slave.
            Assert.Equal(MasterEvent.kResponseTimeoutExpiration, SerialCommunication.CheckReply(frame, [], 8));
            Assert.Equal(MasterEvent.kFrameError, SerialCommunication.CheckReply(frame, frame.Take(7).ToArray(), 8));
            Assert.Equal(MasterEvent.kFrameError, SerialCommunication.CheckReply(frame, [.. request, 0x00, 0x00], 8));
            Assert.Equal(MasterEvent.kUnexpectedSlaveId, SerialCommunication.CheckReply(frame, Reply(0x02, 0x06, 0x00, 0x0F, 0x01, 0xF4), 8));
            Assert.Equal(MasterEvent.kFrameError, SerialCommunication.CheckReply(frame, Reply(0x01, 0x06, 0x00, 0x0F, 0x01, 0xF5), 8));
            Assert.Equal(MasterEvent.kFrameError, SerialCommunication.CheckReply(frame, Reply(0x01, 0x86, 0x02), 8));
        }
    }
}

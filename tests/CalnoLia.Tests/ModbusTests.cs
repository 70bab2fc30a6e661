using System.Windows.Forms;
using UnitSimulator;
using Xunit;
using static CalnoLia.DeviceData._CommunicationStatus;

namespace CalnoLia.Tests
{
    public class ModbusTests : IClassFixture<UnitLine>, IDisposable
    {
        private readonly UnitLine line;
        private readonly Form1 form;

        public ModbusTests(UnitLine line)
        {
            this.line = line;
            Ui.ResetSettings();
            form = Ui.Open();
            line.Connect(form, 1, 2, 3);
        }

        public void Dispose()
        {
            if (Ui.Get<bool>(form, "f_in_communication")) line.Stop(form);
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void PollingFillsTheUnitsAndAnUnansweredUnitBecomesError()
        {
            line.Start(form);

            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Device.CommunicationStatus == kOnline && Ui.Unit(form, 2).Device.CommunicationStatus == kOnline));
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 3).Device.CommunicationStatus == kError));
            SlaveDevice unit = Ui.Unit(form, 1);
            Assert.Equal(1.23, unit.Device.SoftVersion);
            Assert.Equal(3000, unit.Ch1.PulseRange);
            Assert.Equal(OperationData._StartUp.ON, unit.Ch2.IsStartupOn);
            Assert.Contains("Addr3: 応答タイムアウト", form.TxtBox_ModbusLog.Text);
        }

        [Fact]
        public void ATableWriteReachesTheUnit()
        {
            line.Start(form);
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Device.CommunicationStatus == kOnline));

            Ui.EnterValue(form, SetValueTable.Items.ch1_指示入力割合, "50");

            Assert.True(Ui.WaitUntil(() => line.Simulator.Unit(1)[Register.TargetRate_ch1] == 500));
            Assert.True(Ui.WaitUntil(() => Ui.Unit(form, 1).Ch1.RateNow == 50.0));
        }
    }
}

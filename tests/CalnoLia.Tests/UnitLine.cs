using System.Diagnostics;
using System.Windows.Forms;
using UnitSimulator;

namespace CalnoLia.Tests
{
    /// <summary>
    /// The serial line to the units: a pty pair made by socat, with the unit stand-in simulating
    /// units 1 and 2 on one end. Port is the end the program opens.
    /// </summary>
    public sealed class UnitLine : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "unit-line-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;

        public UnitLine()
        {
            Directory.CreateDirectory(directory);
            Port = Path.Combine(directory, "ttyUSB0");
            string line = Path.Combine(directory, "unit-line");
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={line}") { UseShellExecute = false })!;
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!(File.Exists(Port) && File.Exists(line)) && stopwatch.ElapsedMilliseconds < 5000) Thread.Sleep(50);
            Simulator = new Simulator(line, [1, 2]);
        }

        public string Port { get; }
        public Simulator Simulator { get; }

        // Chooses the port and accepts the communication settings, as a user does before 通信開始.
        public void Connect(Form1 form, params int[] registered)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "systemConfigGrid");
            for (int i = 0; i < 9; i++) grid.Rows[i].Cells["isUse"].Value = registered.Contains(i + 1);

            form.Cmb_ComPort.Items.Add(Port);
            form.Cmb_ComPort.SelectedItem = Port;
            Ui.Answering(() => Ui.Get<Button>(form, "btn_ComSetting").PerformClick(), window => ((Button)window.AcceptButton).PerformClick());
        }

        public void Start(Form1 form)
        {
            Ui.Get<Button>(form, "btn_ComStart").PerformClick();
            Ui.Pump(200);
        }

        public void Stop(Form1 form)
        {
            Ui.Get<Button>(form, "btn_ComStart").PerformClick();
            Ui.WaitUntil(() => Ui.Get<Button>(form, "btn_ComStart").Text == "通信開始" && Ui.Get<Button>(form, "btn_ComStart").Enabled);
        }

        public void Dispose()
        {
            Simulator.Dispose();
            if (!socat.HasExited) socat.Kill();
            socat.Dispose();
            Directory.Delete(directory, true);
        }
    }
}

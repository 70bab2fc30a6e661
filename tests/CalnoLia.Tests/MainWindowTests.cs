/*
 * Opens Form1 after a settings reset and checks what the main window shows. The checks cover its
 * tabs and tables, the version dialog, the overview panel colors, lamps and scaling, clamping of
 * entered values, and the two linked graphs with wheel zoom. They also cover the key sequence for
 * administrator mode, registration kept across a reopen, and CSV files rolling over at the row
 * limit.
 */
using System.Drawing;
using System.Windows.Forms;
using ScottPlot.WinForms;
using Xunit;
using static CalnoLia.DeviceData._CommunicationStatus;

namespace CalnoLia.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly Form1 form;

        public MainWindowTests()
        {
            Ui.ResetSettings();
            form = Ui.Open();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void StartShowsTheThreeTabsWithTheirTables()
        {
            TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
            Assert.Equal(["一覧", "個別", "システム設定"], tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            // The system table has 9 rows and the parameter table 28, of which 22 are visible
            // outside administrator mode.
            Assert.Equal(9, Ui.Get<DataGridView>(form, "systemConfigGrid").Rows.Count);
            Assert.Equal(28, form.slaveParameterGrid.Rows.Count);
            // Normal mode: the six restricted rows and the log area are hidden.
            tabs.SelectedIndex = 2;
            Ui.Pump(100);
            Assert.True(Ui.Get<Button>(form, "btn_SoftwareVersion").Visible);
            Assert.Equal(22, form.slaveParameterGrid.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));
            Assert.False(Ui.Get<GroupBox>(form, "groupBox_LogArea").Visible);
        }

        [Fact]
        public void VersionDialogShowsTheProgramAndOkClosesIt()
        {
            List<string> labels = [];
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            List<string> titles = Ui.Answering(() => Ui.Get<Button>(form, "btn_SoftwareVersion").PerformClick(), window =>
            {
                labels.AddRange(window.Controls.OfType<Label>().Select(label => label.Text));
                ((Button)window.AcceptButton).PerformClick();
            });

            Assert.Equal(["バージョン情報"], titles);
            Assert.Contains("CalnoLia", labels);
            Assert.Contains("Version 1.0.0", labels);
        }

        [Fact]
        public void OverviewPanelsFollowStatusDataAndWindowWidth()
        {
            Form_OneUnit[] panels = Ui.Get<Form_OneUnit[]>(form, "Tab1_Selretro");
            // This is the unit at address 1, which is the only one registered after the reset.
            SlaveDevice unit = Ui.Unit(form, 1);
            unit.Device.CommunicationStatus = kOnline;
            unit.Ch1.RateNow = 12.3;
            unit.Ch1.IsInitialize = OperationData._Initialize.実行中;
            unit.Ch2.IsStartupOn = OperationData._StartUp.ON;
            form.UpdateTab1Window();

            // Online shows DodgerBlue and the rate with one decimal. Lamps are read in Init, On,
            // Off order: a running initialization lights Init Gold, and startup ON lights On
            // LimeGreen.
            Assert.Equal(Color.DodgerBlue, panels[0].BackColor);
            Assert.Equal("12.3 %", panels[0].Rate_ch1);
            Assert.Equal([Color.Gold, Color.DimGray, Color.DimGray], Lamps(panels[0], "Ch1"));
            Assert.Equal([Color.DimGray, Color.LimeGreen, Color.DimGray], Lamps(panels[0], "Ch2"));

            // Error shows Gray and a dash in place of the rate, and Offline shows MidnightBlue.
            // Panel index 4, address 5, is Gray because that unit is not registered.
            unit.Device.CommunicationStatus = kError;
            form.UpdateTab1Window();
            Assert.Equal(Color.Gray, panels[0].BackColor);
            Assert.Equal("― %", panels[0].Rate_ch1);
            unit.Device.CommunicationStatus = kOffline;
            form.UpdateTab1Window();
            Assert.Equal(Color.MidnightBlue, panels[0].BackColor);
            Assert.Equal(Color.Gray, panels[4].BackColor); // not registered

            Label rate = Ui.Get<Label>(panels[0], "lbl_RateCh1");
            Label lamp = Ui.Get<Label>(panels[0], "lbl_OnCh1");
            float font = rate.Font.Size;
            int lampWidth = lamp.Width;
            // Doubling the width from its default doubles the rate font size, compared to one
            // decimal place, and widens the lamp labels.
            form.Width = Ui.Get<int>(form, "default_form_width") * 2;
            Ui.Pump(300);
            Assert.Equal(font * 2, rate.Font.Size, 1);
            Assert.True(lamp.Width > lampWidth);
        }

        private static Color[] Lamps(Form_OneUnit panel, string channel) =>
            new[] { "lbl_Init", "lbl_On", "lbl_Off" }.Select(name => Ui.Get<Label>(panel, name + channel).BackColor).ToArray();

        [Fact]
        public void NumberCellsKeepEnteredValuesWithinTheirLimits()
        {
            SetValueTable table = Ui.Get<SetValueTable>(form, "setValueTable");

            // The response wait is capped at 500, rates keep one decimal, and negative openings
            // become 0.
            Ui.EnterValue(form, SetValueTable.Items.応答待ち時間, "700");
            Assert.Equal("500", table.Settings[(int)SetValueTable.Items.応答待ち時間].WriteValue);

            Ui.EnterValue(form, SetValueTable.Items.ch1_指示入力割合, "12.34");
            Assert.Equal("12.3", table.Settings[(int)SetValueTable.Items.ch1_指示入力割合].WriteValue);

            Ui.EnterValue(form, SetValueTable.Items.ch2_指示開度, "-5");
            Assert.Equal("0", table.Settings[(int)SetValueTable.Items.ch2_指示開度].WriteValue);
        }

        [Fact]
        public void GraphsHoldTheChosenUnitsSamplesAndTheWheelZoomsBoth()
        {
            FormsPlot rate = Ui.Get<FormsPlot>(form, "formsPlot_Rate");
            FormsPlot status = Ui.Get<FormsPlot>(form, "formsPlot_Status");
            // A limit of 100 keeps three samples from reaching the CSV rollover.
            Ui.Set(form, "csv_rows_limit", 100);
            SlaveDevice unit = Ui.Unit(form, 1);
            foreach (double value in new[] { 10.0, 20.0, 30.0 })
            {
                unit.Ch1.RateNow = value;
                Ui.Call(form, "UpdatePlotList");
            }
            Ui.Call(form, "GraphTimer_Tick", null, EventArgs.Empty);

            // The first SignalXY on the rate graph is Ch1, holding the three samples from 10 to
            // 30; the status graph has one series per channel.
            ScottPlot.Plottables.SignalXY ch1 = rate.Plot.GetPlottables<ScottPlot.Plottables.SignalXY>().First();
            Assert.Equal(3, ch1.Data.Count);
            Assert.Equal(10.0, ch1.Data.GetAxisLimits().Bottom);
            Assert.Equal(30.0, ch1.Data.GetAxisLimits().Top);
            Assert.Equal(2, status.Plot.GetPlottables<ScottPlot.Plottables.SignalXY>().Count());
            Assert.Equal(41.0, Span(rate), 3);

            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Ui.Pump(300);
            // A delta of 120 is one notch up, which FormsPlot turns into MouseWheelUp at half of
            // rate's current width and height.
            Ui.Call(rate, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, rate.Width / 2, rate.Height / 2, 120));
            Ui.Pump(100);
            // After zooming, btn_LatestPlot is enabled and both graphs show the same narrower
            // span. Clicking it and ticking the timer brings back the 41-second view.
            Assert.True(Ui.Get<Button>(form, "btn_LatestPlot").Enabled);
            Assert.True(Span(rate) < 41.0);
            Assert.Equal(Span(rate), Span(status), 3);

            Ui.Get<Button>(form, "btn_LatestPlot").PerformClick();
            Ui.Call(form, "GraphTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(41.0, Span(rate), 3);
        }

        private static double Span(FormsPlot plot) =>
            (plot.Plot.Axes.Bottom.Range.Max - plot.Plot.Axes.Bottom.Range.Min) * 86400;

        [Fact]
        public void AdministratorModeNeedsTheWholeSequenceWithCtrlHeld()
        {
            // Each key is sent with Ctrl held down. The ControlKey sent to Form1_KeyUp after four
            // keys breaks the first attempt, so only the unbroken sequence opens the log area and
            // all 28 rows.
            Keys[] sequence = [Keys.Up, Keys.X, Keys.Down, Keys.B, Keys.L, Keys.Y, Keys.R, Keys.A];
            void Type(IEnumerable<Keys> keys) => Ui.Answering(() =>
            {
                foreach (Keys key in keys)
                {
                    Ui.Call(form, key == Keys.ControlKey ? "Form1_KeyUp" : "Form1_KeyDown", form, new KeyEventArgs(key | Keys.Control));
                }
            });
            GroupBox logArea = Ui.Get<GroupBox>(form, "groupBox_LogArea");
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;

            Type(sequence.Take(4).Append(Keys.ControlKey).Concat(sequence.Skip(4)));
            Assert.False(logArea.Visible);

            Type(sequence);
            Assert.True(logArea.Visible);
            Assert.Equal(28, form.slaveParameterGrid.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));

            // Leaving the mode hides the log area and the six restricted rows again.
            Ui.Get<Button>(form, "btn_exit_secret_mode").PerformClick();
            Assert.False(logArea.Visible);
            Assert.Equal(22, form.slaveParameterGrid.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));
        }

        [Fact]
        public void RegistrationAndNamesAreKeptAcrossRestarts()
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "systemConfigGrid");
            // Ticking isUse on row 3 registers the unit at address 4 at once.
            grid.Rows[3].Cells["isUse"].Value = true;
            grid.Rows[3].Cells["device_name"].Value = "ポンプ室";
            Assert.True(Ui.Unit(form, 4).Device.IsRegistered);
            form.Close();

            Ui.Settings.Reload();
            using Form1 restarted = Ui.Open();
            Assert.Equal("ポンプ室", Ui.Unit(restarted, 4).Device.Name);
            Assert.True(Ui.Unit(restarted, 4).Device.IsRegistered);
            // Address 1 is still registered from the defaults, and address 2 is not.
            Assert.True(Ui.Unit(restarted, 1).Device.IsRegistered);
            Assert.False(Ui.Unit(restarted, 2).Device.IsRegistered);
            Assert.Equal(true, Ui.Get<DataGridView>(restarted, "systemConfigGrid").Rows[3].Cells["isUse"].Value);
            restarted.Close();
        }

        [Fact]
        public void CsvRollsOverAtThePeriodLimitWithTheChosenInterval()
        {
            string folder = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
            Ui.Set(form, "csv_store_path", folder);
            Ui.Get<RadioButton>(form, "radioBtn_Interval_5s").Checked = true;
            Assert.Equal(5, Ui.Call(form, "GetCsvRowsInterval"));
            // The 5 s radio button gives 5, and then the interval and limit are set to 2 and 5
            // directly.
            Ui.Set(form, "csv_rows_interval", 2);
            Ui.Set(form, "csv_rows_limit", 5);

            for (int i = 0; i < 5; i++)
            {
                Ui.Unit(form, 1).Ch1.RateNow = i;
                Ui.Call(form, "UpdatePlotList");
            }

            // With an interval of 2, the first, third and fifth samples are written (Rate1 0, 2
            // and 4). The fifth sample reaches the limit of 5 and empties TimeList.
            string[] lines = File.ReadAllLines(Directory.GetFiles(Path.Combine(folder, "OperationData", "Addr1")).Single());
            Assert.Equal("Addr1", lines[0].TrimStart('\uFEFF'));
            Assert.Equal("Time,Rate1,Rate2,Status1,Status2", lines[1]);
            Assert.Equal(["0", "2", "4"], lines.Skip(2).Select(line => line.Split(',')[1]));
            Assert.Empty(Ui.Get<List<DateTime>>(form, "TimeList"));
            Directory.Delete(folder, true);
        }
    }
}

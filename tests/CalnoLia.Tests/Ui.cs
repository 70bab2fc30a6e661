using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CalnoLia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalnoLia.Tests
{
    /// <summary>
    /// Drives Form1 the way a user does, on the test's own thread, which owns the window and
    /// pumps its messages.
    /// </summary>
    internal static class Ui
    {
        public static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("CalnoLia.Properties.Settings")!.GetProperty("Default")!.GetValue(null)!;

        // The stored user settings back to their defaults, as on a fresh install.
        public static void ResetSettings()
        {
            foreach (SettingsProperty property in Settings.Properties)
            {
                Settings[property.Name] = property.DefaultValue;
            }
            Settings.Save();
        }

        public static Form1 Open()
        {
            Form1 form = new();
            form.Show();
            Pump(300);
            return form;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (stopwatch.ElapsedMilliseconds < milliseconds);
        }

        public static bool WaitUntil(Func<bool> condition, int milliseconds = 8000)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.ElapsedMilliseconds > milliseconds) return false;
                Pump(20);
            }
            return true;
        }

        public static T Get<T>(object target, string name)
        {
            Type? type = target.GetType();
            while (type != null)
            {
                FieldInfo? field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target)!;
                PropertyInfo? property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null) return (T)property.GetValue(target)!;
                type = type.BaseType;
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value) =>
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);

        public static object? Call(object target, string name, params object?[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(target, args);

        public static SlaveDevice Unit(Form1 form, int address) => Get<SlaveDevice[]>(form, "Selretro")[address - 1];

        /// <summary>
        /// Runs action (which opens modal windows) while a timer answers each window that opens:
        /// answer gets the window and closes it. Returns the titles of the windows answered, marked
        /// when a window was opened by another thread than the program's window.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form>? answer = null)
        {
            List<string> titles = [];
            System.Windows.Forms.Timer timer = new() { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titles.Add(window.InvokeRequired ? window.Text + " (other thread)" : window.Text);
                    if (answer != null && window.GetType().Name != "MessageBoxForm") answer(window);
                    else window.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return titles;
        }

        // The 書込値 cell of a settings row, edited as a user types into it and moves on.
        public static void EnterValue(Form1 form, SetValueTable.Items item, string text)
        {
            DataGridView grid = form.slaveParameterGrid;
            Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Pump(100);
            grid.CurrentCell = grid[2, (int)item];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid[0, (int)item];
            Pump(100);
        }
    }
}

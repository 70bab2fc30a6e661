/*
 * Appends timestamped lines to the main form's log box. Non-error messages are skipped unless the
 * form's f_store_normal_log is set, and calls from other threads are marshalled to the UI thread.
 * It also clears the box and saves its text to a UTF-8 file named with a timestamp.
 */
using System.Text;

namespace CalnoLia
{
    /// <summary>
    /// Keeps the communication log in Form1's TxtBox_ModbusLog. Errors are always written, normal
    /// frames only while 正常ログも残す is checked.
    /// </summary>
    public class LogManager
    {
        // フォームのインスタンス
        private Form1 mainForm;

        public LogManager(Form1 mainForm)
        {
            this.mainForm = mainForm;
        }

        // ログの追加（通信スレッドからも呼ばれる）
        public void WriteLog(string message, bool f_error = false)
        {
            if (!f_error && !mainForm.f_store_normal_log)
            {
                return;
            }

            string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + message + Environment.NewLine;
            // BeginInvoke queues the append without waiting, so the line appears after the calling
            // thread has moved on.
            if (mainForm.InvokeRequired)
            {
                mainForm.BeginInvoke(new MethodInvoker(delegate { mainForm.TxtBox_ModbusLog.AppendText(line); }));
            }
            else
            {
                mainForm.TxtBox_ModbusLog.AppendText(line);
            }
        }

        // ログ消去
        public void ClearLogTextBox()
        {
            mainForm.TxtBox_ModbusLog.Clear();
        }

        // ログ保存: アプリと同じ場所の「ModbusLog」フォルダにテキストで保存
        public void SaveLog()
        {
            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModbusLog");
            // The name has one-second resolution, so a second save within the same second
            // overwrites the first file.
            string fileName = Path.Combine(directory, "ModbusLog" + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".txt");

            try
            {
                Directory.CreateDirectory(directory);
                File.WriteAllText(fileName, mainForm.TxtBox_ModbusLog.Text, Encoding.UTF8);
                MessageBox.Show("ログを保存しました。\n" + fileName, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // A failure to create the folder or to write the file shows this same message.
                MessageBox.Show("正常に保存されませんでした。", "エラー", MessageBoxButtons.OK);
            }
        }
    }
}

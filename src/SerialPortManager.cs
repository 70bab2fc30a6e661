/*
 * Manages one serial port for the main form. The constructor fills the form's port combo box and
 * creates the port object. ConfigurePort copies the baud rate, parity and stop bits onto that port
 * and hooks the receive handler. OpenPort and ClosePort connect and disconnect, SendRequest writes
 * bytes, and BytesToRead, ReadBuffer and DiscardInBuffer let callers poll for and read replies.
 * Open failures appear in message boxes instead of propagating, so IsPortOpen is how callers learn
 * the result.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalnoLia {
    public class SerialPortManager {
		// フォームのインスタンス
		private Form1 mainForm;

		// SerialPort型の変数をmainForm1のメンバ変数扱いで定義
		private SerialPort serialPort { get; set; }

        public SerialComSettings Setting = new SerialComSettings();

		// SerialPortを生成し、使用可能なポートを読み込む
		public SerialPortManager(Form1 mainForm) {
			this.mainForm = mainForm;
			this.serialPort = new SerialPort();
            LoadAvailablePorts();
            InitializeSerialPort();
        }

        // 使用可能なシリアルポートをコンボボックスに追加
        public void LoadAvailablePorts() {
            mainForm.Cmb_ComPort.Items.Clear();
            string[] availablePorts = SerialPort.GetPortNames();
            mainForm.Cmb_ComPort.Items.AddRange(availablePorts);
        }

        public void InitializeSerialPort() {
            // A port is built here only when none exists yet. The combo box read and the error box
            // go through Invoke, so this can run from a non-UI thread.
            if (serialPort == null) {
                string? portName = null;
                mainForm.Invoke(new MethodInvoker(delegate {
                    if(mainForm.Cmb_ComPort.SelectedItem != null) portName = mainForm.Cmb_ComPort.SelectedItem.ToString();
                }));

                if(!string.IsNullOrEmpty(portName)) {
                    serialPort = new SerialPort(portName) {
                        BaudRate = Setting.BaudRate,
                        Parity = Setting.Parity,
                        StopBits = (Setting.Parity == Parity.None ? StopBits.Two : StopBits.One),
                        DataBits = 8,
                    };
                } else {
                    mainForm.Invoke(new MethodInvoker(delegate {
                        MessageBox.Show("シリアルポートが選択されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            }
        }

        public void ConfigurePort(SerialComSettings form_setting) {
            // PortName and ReadBufferSize can only be changed while the port is closed, because
            // SerialPort throws if they are set on an open port.
            if(!serialPort.IsOpen) serialPort.PortName = mainForm.Cmb_ComPort.Text;  // ポート名
            serialPort.BaudRate = form_setting.BaudRate;                            // ボーレート
            serialPort.DataBits = 8;                                                // データビット
            serialPort.Parity = form_setting.Parity;                                // パリティ
            serialPort.StopBits = form_setting.StopBit;                             // ストップビット
			// Outside Mono, the threshold is set to Int32.MaxValue so DataReceived is effectively
			// never raised. Incoming bytes are then read by polling BytesToRead and ReadBuffer.
			if (Type.GetType("Mono.Runtime") == null) serialPort.ReceivedBytesThreshold = Int32.MaxValue;                     // 受信イベントのしきい値
            if(!serialPort.IsOpen) serialPort.ReadBufferSize = 1024;
            serialPort.Handshake = Handshake.None;                                  // ハンドシェイク

            // Each call adds another subscription, so calling ConfigurePort twice attaches the
            // handler twice.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
        }


        public async Task SendRequest(Byte[] messageWithCrc) {
			if(serialPort.IsOpen) {
				// When the port is closed, the task completes without sending anything and without
				// an error.
				await serialPort.BaseStream.WriteAsync(messageWithCrc, 0, messageWithCrc.Length);
			}
		}

		// シリアルポートの受信処理
		private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
        }

        public byte[] ReadBuffer(int length) {
            byte[] buf = new byte[length];

            // Read returns how many bytes it actually got, but that count is not used. If fewer
            // than length arrived, the tail of buf stays zero.
            serialPort.Read(buf, 0, length);

            return buf;
        }

        public void DiscardInBuffer() {
            serialPort.DiscardInBuffer();
            return;
        }

        public int BytesToRead() {
            return serialPort.BytesToRead;
        }

        public bool IsPortOpen() {
            return(serialPort.IsOpen);
        }

        /// <summary>
        /// An UnauthorizedAccessException gets its own message about the port being in use by
        /// another application. Every other exception shows its message text.
        /// </summary>
        public void OpenPort() {
            try {
                if(!serialPort.IsOpen)
                    serialPort.Open();
            } catch(System.UnauthorizedAccessException) {
                MessageBox.Show("COMポートが他のアプリケーションで使用中です", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } catch(Exception e) {
                MessageBox.Show($"処理中に予期しないエラーが発生しました\n ({e.Message})", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }

        public void ClosePort() {
            if(serialPort.IsOpen) {
                serialPort.Close();
            }
        }

        public int BaudRate {
            get {
                return serialPort.BaudRate;
            }
        }

        /// <summary>
        /// This value comes from Setting, not from the open port.
        /// </summary>
        public int SendWait {
            get {
                return Setting.SendWait;
            }
        }

    }

    
}

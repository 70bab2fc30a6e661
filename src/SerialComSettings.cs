using System.IO.Ports;

namespace CalnoLia
{
    /// <summary>
    /// Communication settings chosen in Form_ComSetup. SerialPortManager configures the port from
    /// them, and SerialCommunication takes the response timeout and the send wait.
    /// </summary>
    public class SerialComSettings
    {
        public int BaudRate { get; set; }          // ボーレート
        public Parity Parity { get; set; }         // パリティ
        public StopBits StopBit { get; set; }      // ストップビット
        public int SendWait { get; set; }          // 送信待ち時間[ms]
        public int ResponseTimeout { get; set; }   // 応答待ち時間[ms]
    }
}

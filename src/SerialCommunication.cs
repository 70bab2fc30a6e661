/*
 * Runs the Modbus RTU master on a background task. Each pass sends the queued single-register
 * writes, then polls each registered slave for all of its holding registers. Every request goes
 * through Transaction, which adds the CRC, sends the frame, collects the reply within a time
 * worked out from the settings and the baud rate, and judges it with CheckReply. Good read replies
 * are unpacked into the slave's device, config and channel data, and failures count toward marking
 * the slave as in error. StartCommunication needs a port that is already open; StopCommunication
 * awaits the task before it resets the state, the queue and each slave's status.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using static CalnoLia.HoldingRegister_Selretro;

namespace CalnoLia
{
    /// <summary>
    /// Modbus RTU master. Polls every registered slave (address = index + 1) with function 0x03 and
    /// sends the queued writes with function 0x06 before the next poll, stepping through the
    /// MasterState / MasterEvent machine for each frame.
    /// </summary>
    public class SerialCommunication
    {
        private const byte kReadHoldingRegisters = 0x03;
        private const byte kWriteSingleRegister = 0x06;
        /// <summary>
        /// A slave is marked kError after three failed transactions in a row; any good reply sets
        /// its count back to zero.
        /// </summary>
        private const int kMaxRetry = 3; // 連続失敗でエラー扱い
        private const int kCharacterBits = 11; // 1文字のビット数（スタート＋8＋パリティ/ストップ）

        // レジスタのビット配置（ユニットのスタンドインも同じ配置）
        //  kProductType : bit15-12 製品種類 (DeviceData._ProductType)
        //                 bit11-0  ソフトウェアバージョン x100 (123 = Ver1.23)
        //  kDipSwitch   : bit0     1ch/2ch (OperationData._ProductType)
        //                 bit1-2   Ch1 最大開度 (kPulseRangeTable のインデックス)
        //                 bit3     Ch1 開度変換方式 (OperationData._PulseFormula)
        //                 bit4     Ch1 開度更新周期 (OperationData._SamplingTime)
        //                 bit5-6   Ch2 最大開度
        //                 bit7     Ch2 開度変換方式
        //                 bit8     Ch2 開度更新周期
        private static readonly int[] kPulseRangeTable = [3000, 2000, 1000, 500];

        private SerialPortManager serialPortManager;
        private SlaveDevice[] slaveDevices;
        private LogManager logManager;

        /// <summary>
        /// Each entry is a request without CRC, built by SendWriteMessage. Callers can add writes
        /// from any thread while CommunicationLoop takes them on its own task.
        /// </summary>
        private readonly ConcurrentQueue<byte[]> writeQueue = new(); // 書込み要求（アドレス＋ファンクション＋データ）
        private CancellationTokenSource? cancellation;
        private Task? communicationTask;
        /// <summary>
        /// While the loop runs, only the loop's task changes this field; StopCommunication
        /// dispatches only after awaiting that task.
        /// </summary>
        private MasterState state = MasterState.kIdle;

        public SerialCommunication(SerialPortManager serialPortManager, SlaveDevice[] slaveDevices, LogManager logManager)
        {
            this.serialPortManager = serialPortManager;
            this.slaveDevices = slaveDevices;
            this.logManager = logManager;
        }

        public void StartCommunication()
        {
            // The port is opened by the caller. Nothing runs when it did not open.
            if (!serialPortManager.IsPortOpen())
            {
                return;
            }

            // A cancelled token source cannot be reused, so each start makes a new one. The state
            // goes back to kIdle so that the first kRequestSentToSlave moves it to
            // kWaitingForReply.
            cancellation = new CancellationTokenSource();
            state = MasterState.kIdle;
            communicationTask = Task.Run(() => CommunicationLoop(cancellation.Token));
        }

        public async Task StopCommunication()
        {
            // Cancellation is checked only between transactions, and ReceiveReply does not take
            // the token. The await below can therefore last until the running transaction's reply
            // timeout and send wait have passed.
            cancellation?.Cancel();
            if (communicationTask != null)
            {
                await communicationTask;
                communicationTask = null;
            }
            // Every state goes to kIdle on this event, including a loop that ended partway through
            // a transaction because of an exception.
            Dispatch(MasterEvent.kCommunicationStopped);

            // Writes not yet sent are dropped, and every slave is shown offline with a retry count
            // of zero, so a later start counts failures from zero.
            while (writeQueue.TryDequeue(out _)) { }
            foreach (SlaveDevice slave in slaveDevices)
            {
                slave.Device.CommunicationStatus = DeviceData._CommunicationStatus.kOffline;
                slave.ModbusRetryCount = 0;
            }
        }

        // data: レジスタアドレス(2byte)＋書込値(2byte)
        public void SendWriteMessage(int slaveAddress, byte[] data)
        {
            // For address 2, register 0x000A and value 0x0064, data 00 0A 00 64 gives 02 06 00 0A
            // 00 64. The address must be from 1 to the slave count, because Transaction indexes
            // slaveDevices with it.
            writeQueue.Enqueue([(byte)slaveAddress, kWriteSingleRegister, .. data]);
        }

        private async Task CommunicationLoop(CancellationToken token)
        {
            try
            {
                // The loop ends when a stop is requested or the port closes. An exception from any
                // transaction is logged as an error line and also ends the loop.
                while (!token.IsCancellationRequested && serialPortManager.IsPortOpen())
                {
                    bool f_sent = false;
                    for (int i = 0; i < slaveDevices.Length && !token.IsCancellationRequested; i++)
                    {
                        // 書込み要求は次のポーリングより先に送信
                        while (writeQueue.TryDequeue(out byte[]? request))
                        {
                            // A 0x06 reply echoes the 6-byte request plus a 2-byte CRC, so the
                            // expected length is 8.
                            await Transaction(request, request.Length + 2);
                            f_sent = true;
                        }

                        if (!slaveDevices[i].Device.IsRegistered)
                        {
                            continue;
                        }

                        int count = slaveDevices[i].HoldingRegister.Count;
                        // Reads count registers from address 0, with slave i at Modbus address i +
                        // 1. The reply holds address, function, byte count, count × 2 data bytes
                        // and the CRC, so it is 5 + count × 2 bytes long, for example 55 for 25
                        // registers.
                        await Transaction([(byte)(i + 1), kReadHoldingRegisters, 0x00, 0x00, (byte)(count >> 8), (byte)count], 5 + count * 2);
                        f_sent = true;
                    }

                    // 登録スレーブなし：空回りしない
                    if (!f_sent)
                    {
                        // Empty passes run 100 ms apart, so a newly registered slave or a newly
                        // queued write waits about that long at most.
                        await Task.Delay(100);
                    }
                }
            }
            catch (Exception ex)
            {
                logManager.WriteLog("通信異常: " + ex.Message, true);
            }
        }

        // 要求1回分: 送信 → 応答待ち → 応答/エラー処理 → ターンアラウンド遅延
        private async Task Transaction(byte[] request, int replyLength)
        {
            int address = request[0];
            SlaveDevice slave = slaveDevices[address - 1];
            byte[] frame = [.. request, .. Crc16Bytes(request, request.Length)];

            // Drops bytes left over from an earlier, late reply so they are not read as the start
            // of this one.
            serialPortManager.DiscardInBuffer();
            await serialPortManager.SendRequest(frame);
            logManager.WriteLog($"送信 Addr{address}: {ToHex(frame)}");
            Dispatch(MasterEvent.kRequestSentToSlave);

            // 応答待ち時間＋送受信フレームの伝送時間
            int timeout = serialPortManager.Setting.ResponseTimeout + (frame.Length + replyLength) * kCharacterBits * 1000 / serialPortManager.BaudRate;
            byte[] reply = await ReceiveReply(replyLength, timeout);
            MasterEvent result = CheckReply(frame, reply, replyLength);
            Dispatch(result);

            // Only kReplyReception reaches kProcessingReply. A timeout, a frame error or an
            // unexpected slave all lead to kProcessingError.
            if (state == MasterState.kProcessingReply)
            {
                logManager.WriteLog($"受信 Addr{address}: {ToHex(reply)}");
                // Write echoes carry no register data, so only read replies are stored.
                if (request[1] == kReadHoldingRegisters)
                {
                    StoreRegisters(slave, reply);
                }
                slave.Device.CommunicationStatus = DeviceData._CommunicationStatus.kOnline;
                slave.ModbusRetryCount = 0;
                Dispatch(MasterEvent.kEndOfReplyProcessing);
            }
            else
            {
                logManager.WriteLog($"エラー Addr{address}: {ErrorText(result)} {ToHex(reply)}", true);
                slave.ModbusRetryCount++;
                // The status stays kError through further failures and goes back to kOnline on the
                // next good reply.
                if (slave.ModbusRetryCount >= kMaxRetry)
                {
                    slave.Device.CommunicationStatus = DeviceData._CommunicationStatus.kError;
                }
                Dispatch(MasterEvent.kEndOfErrorProcessing);
            }

            // SendWait is kept after every transaction, whether it succeeded or failed, before the
            // next frame is sent.
            await Task.Delay(serialPortManager.SendWait);
            Dispatch(MasterEvent.kTurnaroundDelayExpired);
        }

        private async Task<byte[]> ReceiveReply(int length, int timeout)
        {
            List<byte> reply = [];
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Ends once length bytes have arrived or the time is up. A partial frame is returned
            // as it is, for CheckReply to judge.
            while (reply.Count < length && stopwatch.ElapsedMilliseconds < timeout)
            {
                int count = serialPortManager.BytesToRead();
                if (count > 0)
                {
                    reply.AddRange(serialPortManager.ReadBuffer(count));
                }
                else
                {
                    await Task.Delay(2);
                }
            }
            return reply.ToArray();
        }

        /// <summary>
        /// Judges a reply to the request frame: nothing is a timeout, a short frame, a bad CRC or
        /// another function is a frame error, and a good frame from another address is an
        /// unexpected slave. A 0x06 reply must echo the request.
        /// </summary>
        public static MasterEvent CheckReply(byte[] request, byte[] reply, int length)
        {
            if (reply.Length == 0)
            {
                return MasterEvent.kResponseTimeoutExpiration;
            }
            // The CRC covers the first length - 2 bytes and is compared with the two bytes after
            // them, so extra trailing bytes are ignored. A 5-byte exception reply is shorter than
            // the 8-byte write echo and shorter than any read of one or more registers, so it ends
            // here as a frame error.
            if (reply.Length < length || !Crc16Bytes(reply, length - 2).SequenceEqual(reply.Skip(length - 2).Take(2)))
            {
                return MasterEvent.kFrameError;
            }
            // The address is compared only after the CRC has passed, so a garbled byte counts as a
            // frame error, not as another slave.
            if (reply[0] != request[0])
            {
                return MasterEvent.kUnexpectedSlaveId;
            }
            // For 0x06, the first length bytes of the reply must match the sent frame, CRC
            // included.
            if (reply[1] != request[1] || (request[1] == kWriteSingleRegister && !reply.Take(length).SequenceEqual(request)))
            {
                return MasterEvent.kFrameError;
            }
            return MasterEvent.kReplyReception;
        }

        private void Dispatch(MasterEvent masterEvent)
        {
            // Patterns are tried in order. A stop resets from any state, any event other than
            // kReplyReception while waiting for a reply is an error, and any pair not listed
            // leaves the state unchanged.
            state = (state, masterEvent) switch
            {
                (_, MasterEvent.kCommunicationStopped) => MasterState.kIdle,
                (MasterState.kIdle, MasterEvent.kRequestSentToSlave) => MasterState.kWaitingForReply,
                (MasterState.kWaitingForReply, MasterEvent.kReplyReception) => MasterState.kProcessingReply,
                (MasterState.kWaitingForReply, _) => MasterState.kProcessingError,
                (MasterState.kProcessingReply, MasterEvent.kEndOfReplyProcessing) => MasterState.kWaitingTurnaroundDelay,
                (MasterState.kProcessingError, MasterEvent.kEndOfErrorProcessing) => MasterState.kWaitingTurnaroundDelay,
                (MasterState.kWaitingTurnaroundDelay, MasterEvent.kTurnaroundDelayExpired) => MasterState.kIdle,
                _ => state,
            };
        }

        // 受信データをレジスタと各データへ反映
        private static void StoreRegisters(SlaveDevice slave, byte[] reply)
        {
            HoldingRegister<HoldingRegister_Selretro> reg = slave.HoldingRegister;
            for (int i = 0; i < reg.Count; i++)
            {
                // Each register is built from two reply bytes, high byte first, starting at offset
                // 3. CheckReply already required 5 + Count × 2 bytes, so the last index read, 2 +
                // Count × 2, is within range.
                reg[(HoldingRegister_Selretro)i] = reply[3 + i * 2] << 8 | reply[4 + i * 2];
            }

            // Example: 0x007B gives product type 0 and version 123, which is Ver1.23; 0x107B gives
            // type 1 with the same version.
            slave.Device.ProductType = (DeviceData._ProductType)(reg[kProductType] >> 12);
            slave.Device.SoftVersion = reg[kProductType] & 0x0FFF;
            slave.Config.SendDelayTime = reg[kResponseDelay];
            slave.Config.IsRestoreRefPulse = (ConfigData._RestoreRefPulse)reg[kRestoreRefPulse];

            StoreChannel(slave.Ch1, reg, 0);
            StoreChannel(slave.Ch2, reg, 1);
        }

        // channel 0:Ch1, 1:Ch2（Ch2 のレジスタは Ch1 の次、総移動パルスは H/L の2つ後）
        private static void StoreChannel(OperationData ch, HoldingRegister<HoldingRegister_Selretro> reg, int channel)
        {
            // Ch1 shifts by 1 and Ch2 by 5. Example: DipSwitch 0x0013 gives ProductType 1 (bit 0,
            // shared by both channels) and Ch1 dip 0x09. That dip means range index 1 = 2000,
            // formula 0 and sampling time 1.
            int dip = reg[kDipSwitch] >> (1 + channel * 4);
            ch.ProductType = (OperationData._ProductType)(reg[kDipSwitch] & 0x01);
            ch.PulseRange = kPulseRangeTable[dip & 0x03];
            ch.PulseFormula = (OperationData._PulseFormula)((dip >> 2) & 0x01);
            ch.SamplingTime = (OperationData._SamplingTime)((dip >> 3) & 0x01);

            ch.ReferenceSource = (OperationData._ReferenceSource)reg[kReferenceSource_ch1 + channel];
            ch.PulseNow = reg[kNowPulse_ch1 + channel];
            ch.PulseTarget = reg[kTargetPulse_ch1 + channel];
            ch.IsInitialize = (OperationData._Initialize)reg[kInitialize_ch1 + channel];
            ch.IsStartupOn = (OperationData._StartUp)reg[kStartupInput_ch1 + channel];
            // 開度割合は 0.1% 単位
            ch.RateNow = reg[kNowRate_ch1 + channel] / 10.0;
            ch.RateTarget = reg[kTargetRate_ch1 + channel] / 10.0;
            // For Ch2 this reads kTotalMovePulse_ch1_H + 2 and kTotalMovePulse_ch1_L + 2. Example:
            // H 0x0001 and L 0x0002 give 65538.
            ch.TotalMovePulse = reg[kTotalMovePulse_ch1_H + channel * 2] << 16 | reg[kTotalMovePulse_ch1_L + channel * 2];
            ch.TotalResetCount = reg[kTotalResetCount_ch1 + channel];
        }

        // CRC-16/Modbus（下位バイト先）
        private static byte[] Crc16Bytes(byte[] data, int length)
        {
            // Starts from 0xFFFF and uses the reflected polynomial 0xA001, taking each byte low
            // bit first. Example: 01 03 00 00 00 01 gives 84 0A in frame order.
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x0001) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return [(byte)crc, (byte)(crc >> 8)];
        }

        private static string ErrorText(MasterEvent result)
        {
            // kFrameError, and every event not listed, is logged as フレーム異常.
            return result switch
            {
                MasterEvent.kResponseTimeoutExpiration => "応答タイムアウト",
                MasterEvent.kUnexpectedSlaveId => "異なるスレーブIDからの応答",
                _ => "フレーム異常",
            };
        }

        private static string ToHex(byte[] data)
        {
            // BitConverter writes 01-03-00; the dashes become spaces for the log.
            return BitConverter.ToString(data).Replace("-", " ");
        }
    }
}

// Stand-in for the valve units on the Modbus RTU line: opens one end of the pty pair that socat
// makes, answers function 0x03 (read holding registers) and 0x06 (write single register) with
// CRC-16/Modbus for the units it simulates, and stays silent for any other unit address.
using System.Diagnostics;

namespace UnitSimulator
{
    public class Simulator : IDisposable
    {
        private const int RequestLength = 8;      // 0x03 と 0x06 の要求は8バイト
        private const int FrameGapMilliseconds = 50;
        private const int StepMilliseconds = 100;

        private readonly FileStream line;
        private readonly Dictionary<int, SimulatedUnit> units;
        private readonly Timer stepTimer;

        public Simulator(string linePath, IEnumerable<int> addresses)
        {
            line = new FileStream(linePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            units = addresses.ToDictionary(address => address, address => new SimulatedUnit());
            stepTimer = new Timer(_ => { foreach (SimulatedUnit unit in units.Values) unit.Step(); }, null, StepMilliseconds, StepMilliseconds);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public SimulatedUnit Unit(int address) => units[address];

        private void Serve()
        {
            List<byte> frame = [];
            byte[] buffer = new byte[256];
            Stopwatch sinceLastByte = Stopwatch.StartNew();
            try
            {
                while (true)
                {
                    int count = line.Read(buffer, 0, buffer.Length);
                    if (count <= 0) return;
                    // A silent gap ends a frame: what came before it is dropped.
                    if (sinceLastByte.ElapsedMilliseconds > FrameGapMilliseconds) frame.Clear();
                    sinceLastByte.Restart();
                    frame.AddRange(buffer.Take(count));

                    while (frame.Count >= RequestLength)
                    {
                        byte[] request = frame.Take(RequestLength).ToArray();
                        frame.RemoveRange(0, RequestLength);
                        byte[]? reply = Answer(request);
                        if (reply == null) continue;
                        Thread.Sleep(units[request[0]][Register.ResponseDelay]);
                        line.Write(reply, 0, reply.Length);
                        line.Flush();
                    }
                }
            }
            catch (Exception) when (!line.CanRead)
            {
                // The line was closed by Dispose.
            }
        }

        // Reply to one request, or null for a bad CRC or a unit that is not simulated.
        private byte[]? Answer(byte[] request)
        {
            if (!Crc16(request, 6).SequenceEqual(request.Skip(6)) || !units.TryGetValue(request[0], out SimulatedUnit? unit))
                return null;

            int address = request[2] << 8 | request[3];
            int value = request[4] << 8 | request[5];
            byte[] body;
            switch (request[1])
            {
                case 0x03:
                    ushort[]? registers = unit.Read(address, value);
                    body = registers == null
                        ? [request[0], 0x83, 0x02]
                        : [request[0], 0x03, (byte)(registers.Length * 2), .. registers.SelectMany(r => new[] { (byte)(r >> 8), (byte)r })];
                    break;
                case 0x06:
                    body = unit.Write(address, (ushort)value) ? request.Take(6).ToArray() : [request[0], 0x86, 0x02];
                    break;
                default:
                    body = [request[0], (byte)(request[1] | 0x80), 0x01];
                    break;
            }
            return [.. body, .. Crc16(body, body.Length)];
        }

        // CRC-16/Modbus, low byte first
        public static byte[] Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return [(byte)crc, (byte)(crc >> 8)];
        }

        public void Dispose()
        {
            stepTimer.Dispose();
            line.Dispose();
        }
    }
}

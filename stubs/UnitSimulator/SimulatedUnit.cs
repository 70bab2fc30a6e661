// Stand-in for one valve unit (two channels): its holding registers in HoldingRegister_Selretro
// order, and the now values moving toward the targets. The product type and DIP-switch registers
// use the bit layout written in CalnoLia's SerialCommunication.cs.
namespace UnitSimulator
{
    public enum Register
    {
        ResponseDelay, RestoreRefPulse,
        ReferenceSource_ch1, ReferenceSource_ch2,
        NowPulse_ch1, NowPulse_ch2,
        TargetPulse_ch1, TargetPulse_ch2,
        Initialize_ch1, Initialize_ch2,
        DipSwitch, StartupInput_ch1, StartupInput_ch2,
        NowRate_ch1, NowRate_ch2,
        TargetRate_ch1, TargetRate_ch2, AlarmStatus,
        ProductType, TotalMovePulse_ch1_H,
        TotalMovePulse_ch1_L, TotalMovePulse_ch2_H, TotalMovePulse_ch2_L,
        TotalResetCount_ch1, TotalResetCount_ch2, Count
    }

    public class SimulatedUnit
    {
        private static readonly int[] PulseRangeTable = [3000, 2000, 1000, 500];
        private const int StepsPerFullStroke = 20; // 1 step per tick

        private readonly ushort[] registers = new ushort[(int)Register.Count];
        private readonly long[] moved = new long[2]; // 総移動パルス

        public SimulatedUnit()
        {
            registers[(int)Register.ProductType] = 0 << 12 | 123; // CA2, Ver1.23
            registers[(int)Register.StartupInput_ch1] = 1;
            registers[(int)Register.StartupInput_ch2] = 1;
        }

        public ushort this[Register register]
        {
            get { lock (registers) return registers[(int)register]; }
        }

        public int PulseRange(int channel) => PulseRangeTable[(registers[(int)Register.DipSwitch] >> (1 + channel * 4)) & 0x03];

        // 0x03: count registers from start, or null when the range is outside the map
        public ushort[]? Read(int start, int count)
        {
            lock (registers)
            {
                if (count < 1 || start + count > registers.Length) return null;
                return registers.Skip(start).Take(count).ToArray();
            }
        }

        // 0x06: false when the address is outside the map
        public bool Write(int address, ushort value)
        {
            if (address >= registers.Length) return false;
            lock (registers)
            {
                registers[address] = value;
                for (int ch = 0; ch < 2; ch++)
                {
                    int range = PulseRange(ch);
                    if (address == (int)Register.TargetRate_ch1 + ch)
                        registers[(int)Register.TargetPulse_ch1 + ch] = (ushort)(Math.Min((int)value, 1000) * range / 1000);
                    else if (address == (int)Register.TargetPulse_ch1 + ch)
                        registers[(int)Register.TargetRate_ch1 + ch] = (ushort)(Math.Min((int)value, range) * 1000 / range);
                }
            }
            return true;
        }

        // One tick: each channel moves toward its target, or toward 0 while 基点出し runs.
        public void Step()
        {
            lock (registers)
            {
                for (int ch = 0; ch < 2; ch++)
                {
                    int range = PulseRange(ch);
                    bool initializing = registers[(int)Register.Initialize_ch1 + ch] != 0;
                    int now = registers[(int)Register.NowPulse_ch1 + ch];
                    int target = initializing ? 0 : Math.Min((int)registers[(int)Register.TargetPulse_ch1 + ch], range);
                    int step = Math.Max(1, range / StepsPerFullStroke);
                    int next = now < target ? Math.Min(now + step, target) : Math.Max(now - step, target);

                    moved[ch] += Math.Abs(next - now);
                    registers[(int)Register.NowPulse_ch1 + ch] = (ushort)next;
                    registers[(int)Register.NowRate_ch1 + ch] = (ushort)(next * 1000 / range);
                    // 総移動パルスは 10pulse 単位で H/L の2ワード
                    registers[(int)Register.TotalMovePulse_ch1_H + ch * 2] = (ushort)(moved[ch] / 10 >> 16);
                    registers[(int)Register.TotalMovePulse_ch1_L + ch * 2] = (ushort)(moved[ch] / 10);

                    if (initializing && next == 0)
                    {
                        registers[(int)Register.Initialize_ch1 + ch] = 0;
                        registers[(int)Register.TotalResetCount_ch1 + ch]++;
                    }
                }
            }
        }
    }
}

namespace CalnoLia
{
    /// <summary>
    /// Holding registers of one slave, keyed by a register enum. The ordinal of each key is its
    /// register address.
    /// </summary>
    public class HoldingRegister<T> where T : Enum
    {
        private readonly Dictionary<T, int> registers = new();

        // レジスタの登録と初期値設定
        public void InitializeRegisters(T register, int value)
        {
            registers[register] = value;
        }

        // レジスタの値（16bit）
        public int this[T register]
        {
            get { return registers[register]; }
            set { registers[register] = value & 0xFFFF; }
        }

        // 登録済みレジスタ数
        public int Count { get { return registers.Count; } }
    }
}

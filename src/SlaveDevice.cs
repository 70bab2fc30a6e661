/*
 * Groups everything held for one slave: DeviceData, ConfigData, one OperationData per channel, a
 * HoldingRegister keyed by HoldingRegister_Selretro, and a Modbus retry counter. The constructor
 * creates each part and sets every register from member 0 up to, but not including,
 * kEndOfHoldingRegister to 0. The getters return the same instances each time, so callers change
 * state in place.
 */
namespace CalnoLia
{
    /// <summary>
    /// Members take the values 0, 1, 2 and so on in order; kProductType is 18 and
    /// kEndOfHoldingRegister is 25. kEndOfHoldingRegister counts the registers and is not a
    /// register itself, so it must stay last.
    /// </summary>
    public enum HoldingRegister_Selretro
    {
        kResponseDelay, kRestoreRefPulse,
        kReferenceSource_ch1, kReferenceSource_ch2,
        kNowPulse_ch1, kNowPulse_ch2,
        kTargetPulse_ch1, kTargetPulse_ch2,
        kInitialize_ch1, kInitialize_ch2,
        kDipSwitch, kStartupInput_ch1, kStartupInput_ch2,
        kNowRate_ch1, kNowRate_ch2,
        kTargetRate_ch1, kTargetRate_ch2, kAlarmStatus,
        kProductType, kTotalMovePulse_ch1_H,
        kTotalMovePulse_ch1_L, kTotalMovePulse_ch2_H, kTotalMovePulse_ch2_L,
        kTotalResetCount_ch1, kTotalResetCount_ch2,kEndOfHoldingRegister
    }
    public class SlaveDevice
    {
        // DeviceDataクラスのインスタンス
        private DeviceData device; //機器情報 

        // ConfigDataクラスのインスタンス
        private ConfigData config; //設定情報

        // OperationDataクラスのインスタンス
        private OperationData ch1;
        private OperationData ch2;

        //機種ごとのホールディングレジスタ群
        private HoldingRegister<HoldingRegister_Selretro> holdingRegister = new HoldingRegister<HoldingRegister_Selretro>();

        /// <summary>
        /// Starts at 0, and nothing in this class changes it.
        /// </summary>
        private int c_modbus_retry;

        public SlaveDevice()
        {
            device = new DeviceData();
            config = new ConfigData();
            ch1 = new OperationData();
            ch2 = new OperationData();

            // The loop casts i back to the enum, which sets up 25 registers, from kResponseDelay
            // through kTotalResetCount_ch2.
            for(int i = 0; i <(int)HoldingRegister_Selretro.kEndOfHoldingRegister; i++)
            {
                // 各レジスタの初期値＆型指定
                holdingRegister.InitializeRegisters((HoldingRegister_Selretro)i, 0);
            }


        }

        public DeviceData Device { get { return device; } }
        public ConfigData Config { get { return config; } }
        public OperationData Ch1 { get { return ch1; } }    
        public OperationData Ch2 { get { return ch2; } }
        public HoldingRegister<HoldingRegister_Selretro> HoldingRegister { get { return holdingRegister; } }
        //モドバス通信失敗回数カウント
        public int ModbusRetryCount { get { return c_modbus_retry; } set { c_modbus_retry = value; } }

    }
}

/*
 * Holds controller-side settings for one slave as plain get/set properties that neither check nor
 * convert their values: whether only Modbus is used, whether a threshold is used, whether the
 * reference pulse is restored, and the response wait time.
 */
namespace CalnoLia
{
    //コントローラー側情報
    public class ConfigData
    {
        public enum _RestoreRefPulse { 無効 = 0, 有効 = 1 } //基点出し実行後、参照先のパルスを復帰するか

        /// <summary>
        /// These private auto-properties only back the public properties below.
        /// </summary>
        private bool f_modbus_only { get; set; }
        private bool f_use_threshold { get; set; } //閾値を使用するか
        private _RestoreRefPulse f_restore_ref_pulse { get; set; } //基点出し実行後、参照先のパルスを復帰するか
        private int send_delay_time { get; set; } //応答待ち時間


        public bool IsModbusOnly { get { return f_modbus_only; } set { f_modbus_only = value; } }
        public bool IsUseThreshold { get { return f_use_threshold; } set { f_use_threshold = value; } }

        public _RestoreRefPulse IsRestoreRefPulse { get { return f_restore_ref_pulse; } set { f_restore_ref_pulse = value; } }


        public int SendDelayTime { get { return send_delay_time; } set { send_delay_time = value; } }


        
    }
}

/*
 * Holds one channel's operating values as plain get/set properties: the current and target opening
 * in pulses and as rates, the startup and 基点出し flags, the channel layout, the reference source,
 * the stop behavior, the pulse range, the formula, the sampling time and the lifetime counters.
 * SlaveDevice keeps one instance for each channel, as Ch1 and Ch2. No property checks or converts
 * its value, so a PulseTarget above PulseRange is stored as given.
 */
namespace CalnoLia
{
    public class OperationData
    {
        /// <summary>
        /// Because each two-state flag is an enum with members 0 and 1, a register value of 0 or 1
        /// can be cast straight to it.
        /// </summary>
        public enum _StartUp { OFF = 0, ON = 1 }
        public enum _Initialize { 通常運転中 = 0, 実行中 = 1 }
        /// <summary>
        /// This _ProductType tells 2ch from 1ch and is a different type from
        /// DeviceData._ProductType, which holds four models.
        /// </summary>
        public enum _ProductType { Selretro_2ch = 0, Selretro_1ch = 1 }
        public enum _ReferenceSource { 電流入力 = 0, 通信指示 = 1 }
        public enum _StopBehavior { 全閉 = 0, 全開 = 1 }
        public enum _PulseFormula { DA動作 = 0, RA動作 = 1 }
        public enum _SamplingTime
        {
            _1秒 = 0, _10秒 = 1,
        }

        /// <summary>
        /// Openings are stored twice: in whole pulses here and as double rates below.
        /// </summary>
        private int pulse_now;
        private int pulse_target;
        private double rate_now;
        private double rate_target;

        private _StartUp f_startup;
        private _Initialize f_initialize;

        private _ProductType product_type;
        private _ReferenceSource reference_source;
        private _StopBehavior stop_behavior;
        /// <summary>
        /// This is the maximum opening in pulses, and nothing here clamps PulseNow or PulseTarget
        /// to it.
        /// </summary>
        private int pulse_range;
        private _PulseFormula pulse_formula;
        private _SamplingTime sampling_time;

        /// <summary>
        /// A single int holds this counter, while the register list keeps it as separate _H and _L
        /// registers for each channel.
        /// </summary>
        private int total_move_pulse;
        private int total_reset_count;

        //開度バッファ
        public int PulseNow { get { return pulse_now; } set { pulse_now = value; } }
        public int PulseTarget { get { return pulse_target; } set { pulse_target = value; } }

        //割合開度バッファ
        public double RateNow { get { return rate_now; } set { rate_now = value; } }
        public double RateTarget { get { return rate_target; } set { rate_target = value; } }

        //参照開度
        public _ReferenceSource ReferenceSource { get { return reference_source; } set { reference_source = value; } }

        //停止時動作
        public _StopBehavior StopBehavior { get { return stop_behavior;} set {stop_behavior = value;} }

        //開度変換方式
        public _PulseFormula PulseFormula { get { return pulse_formula; } set { pulse_formula = value; } }
        public _SamplingTime SamplingTime { get { return sampling_time; } set { sampling_time = value; } }
        
        // フラグバッファ
        public _StartUp IsStartupOn { get { return f_startup; } set { f_startup = value; } }
        public _Initialize IsInitialize { get { return f_initialize; } set { f_initialize = value; } }

        public _ProductType ProductType { get { return product_type; } set { product_type = value; } }

        //最大開度
        public int PulseRange { get { return pulse_range; } set { pulse_range = value; } }

        //総移動パルス
        public int TotalMovePulse { get { return total_move_pulse; } set { total_move_pulse = value; } }
        //基点出し回数
        public int TotalResetCount { get { return total_reset_count; } set { total_reset_count = value; } }
    }
}

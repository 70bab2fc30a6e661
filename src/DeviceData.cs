/*
 * Stores one device's product type, communication status, name, registered flag and software
 * version, all settable by any caller. The SoftVersion setter divides by 100.0, so assigning 123
 * reads back as 1.23. Assigning a value taken from the getter divides it again, so 1.23 becomes
 * 0.0123.
 */
using static CalnoLia.DeviceData;

namespace CalnoLia
{
    public class DeviceData
    {
        // INFOに入っているデータ
        public enum _ProductType { Selretro_CA2 = 0, Selretro_DA2 = 1, Selretro_CA1 = 2, Selretro_DA1 = 3 }
        /// <summary>
        /// kError is its own state, separate from kOffline.
        /// </summary>
        public enum _CommunicationStatus { kOffline = 0, kOnline = 1, kError = 2 }

        private _ProductType product_type;
        private _CommunicationStatus communication_status;
        private bool f_registered; //登録済みフラグ
        /// <summary>
        /// Holds the value after the SoftVersion setter has divided it.
        /// </summary>
        private double soft_version;//ソフトウェアバージョン

        //製品種類
        public _ProductType ProductType { get { return product_type; } set { product_type = value; } }
        //通信状態
        public _CommunicationStatus CommunicationStatus { get { return communication_status; } set { communication_status = value; } }
        //通信機器名
        private string device_name = string.Empty;
        /// <summary>
        /// Name starts as an empty string rather than null.
        /// </summary>
        public string Name { get { return device_name; } set { device_name = value; } }
        //登録状態
        public bool IsRegistered { get { return f_registered; } set { f_registered = value; } }
        //ソフトウェアバージョン
        public double SoftVersion { get { return soft_version; } set { soft_version = value / 100.0; } }
    }
}

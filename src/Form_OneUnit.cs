/*
 * Shows one unit as a panel. The constructor groups the lamp labels by channel and lights OFF on
 * both channels. UpdateStatus lights one lamp per channel, chosen by the RunStatus ordinal.
 * LabelFontSize and LampSize scale the design sizes by the ratio of the window width to
 * default_form_width, which is given at construction.
 */
namespace CalnoLia
{
    /// <summary>
    /// One unit panel of the 一覧 tab: ID, device name, and for each channel the rate and the
    /// INIT / ON / OFF lamps. Form1 sets BackColor by the communication status.
    /// </summary>
    public partial class Form_OneUnit : UserControl
    {
        /// <summary>
        /// Each ordinal indexes both a row of lamps and LampOn: INIT gold, ON lime green, OFF
        /// orange-red.
        /// </summary>
        public enum RunStatus { kInitialize, kTurnOn, kTurnOff }

        // 設計時のフォント・ランプサイズ（default_form_width の時）
        private const float kIdFontSize = 14f;
        private const float kNameFontSize = 12f;
        private const float kRateFontSize = 16f;
        private const float kLampFontSize = 9f;
        private const int kLampWidth = 56;
        private const int kLampHeight = 26;

        private static readonly Color LampOff = Color.DimGray;
        private static readonly Color[] LampOn = [Color.Gold, Color.LimeGreen, Color.OrangeRed];

        private readonly int default_form_width;
        private readonly Label[][] lamps; // [channel][RunStatus]

        public Form_OneUnit(int default_form_width)
        {
            InitializeComponent();

            this.default_form_width = default_form_width;
            // The inner order is INIT, ON, OFF, matching RunStatus.
            lamps = [[lbl_InitCh1, lbl_OnCh1, lbl_OffCh1], [lbl_InitCh2, lbl_OnCh2, lbl_OffCh2]];
            UpdateStatus(0, RunStatus.kTurnOff);
            UpdateStatus(1, RunStatus.kTurnOff);
        }

        public string SlaveId { get { return lbl_SlaveId.Text; } set { lbl_SlaveId.Text = value; } }
        public string DeviceName { get { return lbl_DeviceName.Text; } set { lbl_DeviceName.Text = value; } }
        /// <summary>
        /// The getter returns the label text including the " %" suffix added by the setter.
        /// </summary>
        public string Rate_ch1 { get { return lbl_RateCh1.Text; } set { lbl_RateCh1.Text = value + " %"; } }
        public string Rate_ch2 { get { return lbl_RateCh2.Text; } set { lbl_RateCh2.Text = value + " %"; } }

        // 運転状態ランプ（channel 0:Ch1, 1:Ch2）
        public void UpdateStatus(int channel, RunStatus status)
        {
            // A channel other than 0 or 1 throws IndexOutOfRangeException.
            for (int i = 0; i < lamps[channel].Length; i++)
            {
                // For example, kTurnOn lights index 1 in LimeGreen and sets the other two lamps to
                // DimGray.
                lamps[channel][i].BackColor = (i == (int)status) ? LampOn[i] : LampOff;
            }
        }

        // ウィンドウ幅に合わせたフォントサイズ
        public void LabelFontSize(int window_width)
        {
            // For example, a window width of 600 with a default of 300 gives a scale of 2.0, so
            // the ID font becomes 28 pt.
            float scale = (float)window_width / default_form_width;

            lbl_SlaveId.Font = new Font(lbl_SlaveId.Font.FontFamily, kIdFontSize * scale, FontStyle.Bold);
            lbl_DeviceName.Font = new Font(lbl_DeviceName.Font.FontFamily, kNameFontSize * scale);
            lbl_Ch1.Font = lbl_Ch2.Font = new Font(lbl_Ch1.Font.FontFamily, kNameFontSize * scale);
            lbl_RateCh1.Font = lbl_RateCh2.Font = new Font(lbl_RateCh1.Font.FontFamily, kRateFontSize * scale, FontStyle.Bold);
            // One Font object is shared by all six lamps.
            Font lampFont = new(lbl_InitCh1.Font.FontFamily, kLampFontSize * scale);
            foreach (Label lamp in lamps.SelectMany(ch => ch))
            {
                lamp.Font = lampFont;
            }
        }

        // ウィンドウ幅に合わせたランプサイズ
        public void LampSize(int window_width)
        {
            float scale = (float)window_width / default_form_width;

            foreach (Label lamp in lamps.SelectMany(ch => ch))
            {
                // The cast truncates: a scale of 1.5 gives 84×39.
                lamp.Size = new Size((int)(kLampWidth * scale), (int)(kLampHeight * scale));
            }
        }
    }
}

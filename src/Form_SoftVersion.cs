using System.Reflection;

namespace CalnoLia
{
    /// <summary>
    /// バージョン情報ダイアログ: program name, assembly version and the monitor icon.
    /// </summary>
    public partial class Form_SoftVersion : Form
    {
        public Form_SoftVersion()
        {
            InitializeComponent();

            lbl_ProductName.Text = Application.ProductName;
            lbl_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}

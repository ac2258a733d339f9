/*
 * On load, reads the app-wide settings into Program.settingApp, then shows mainStart as the first
 * hosted screen through the HostForm swap.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// メイン画面: mainStart、mainSelectProfile のどちらか一つを載せるウィンドウ
    /// </summary>
    public partial class MainForm : HostForm
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // 全体設定ファイルを読み込む
            clsSettings.LoadFromXmlFile(ref Program.settingApp, "", Application.ProductName);

            // メインメニュー表示
            UserControl usrCont = Activator.CreateInstance(typeof(mainStart)) as UserControl;
            LoadForm(usrCont);
        }
    }
}

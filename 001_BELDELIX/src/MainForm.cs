using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// メイン画面: mainStart、mainSelectProfile のどちらか一つを載せるウィンドウ
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>表示中の画面</summary>
        private UserControl ucMain = null;
        /// <summary>前回の切替で外した画面</summary>
        private UserControl ucOld = null;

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

        /// <summary>
        /// 表示する画面を入れ替える。
        /// </summary>
        public void LoadForm(UserControl uc)
        {
            // 前回外した画面のハンドラはもう終わっているので破棄する
            if (null != ucOld)
            {
                ucOld.Dispose();
            }
            // 呼び出し元のハンドラが旧画面でまだ動いているので、ここでは外すだけにする
            ucOld = ucMain;
            ucMain = uc;

            uc.Location = new Point(0, 0);
            this.ClientSize = uc.Size;
            this.Controls.Add(uc);
            if (null != ucOld)
            {
                this.Controls.Remove(ucOld);
            }
        }
    }
}

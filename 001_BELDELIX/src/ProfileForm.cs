using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// プロファイル作成画面（名前入力・プラットフォーム選択・テンプレート選択）を載せる枠のないフォーム
    /// </summary>
    public partial class ProfileForm : Form
    {
        /// <summary>0 はキャンセル、1 は名前が決定された</summary>
        public static int Result = 0;

        /// <summary>名前入力だけで閉じる（名前変更・コピー・取込・別名保存）</summary>
        public bool isNameOnly = false;

        // ドラッグ中フラグとマウス押下位置
        private bool isMouseDown = false;
        private Point mouseOffset;

        /// <summary>表示中の画面と、前回の切替で外した画面</summary>
        private UserControl ucMain = null;
        private UserControl ucOld = null;

        public ProfileForm()
        {
            InitializeComponent();
        }

        private void ProfileForm_Load(object sender, EventArgs e)
        {
            // ボタンを押さずに閉じた場合は前回の結果を残さない
            Result = 0;
        }

        /// <summary>
        /// 表示する画面を入れ替える。表示中にも呼ばれる。
        /// </summary>
        public void LoadForm(UserControl uc)
        {
            // 前回外した画面のハンドラはもう終わっているので破棄する
            if (null != ucOld)
            {
                ucOld.Dispose();
            }
            // 呼び出し元のハンドラ（ボタンの MouseUp も）が旧画面でまだ動いているので、ここでは外すだけにする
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

        #region === ドラッグ移動 ===
        public void frmMouseeDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                mouseOffset = new Point(Cursor.Position.X - this.Left, Cursor.Position.Y - this.Top);
            }
        }

        public void mouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown && e.Button == MouseButtons.Left)
            {
                this.Location = new Point(Cursor.Position.X - mouseOffset.X, Cursor.Position.Y - mouseOffset.Y);
            }
        }

        public void frmMouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }
        #endregion
    }
}

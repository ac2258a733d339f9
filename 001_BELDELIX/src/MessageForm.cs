using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// メッセージ画面（MessageFormUC などのパネル）を載せる枠のないフォーム
    /// </summary>
    public partial class MessageForm : Form
    {
        /// <summary>押されたボタン。0 はボタンを押さずに閉じた</summary>
        public static int Result = 0;

        // ドラッグ中フラグとマウス押下位置
        private bool isMouseDown = false;
        private Point mouseOffset;

        public MessageForm()
        {
            InitializeComponent();
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            if (Program.settingApp.AppNoActive)
            {
                // アクティブにしない
                WinAPI.SetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE, WinAPI.GetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX.NOACTIVATE);
            }
        }

        /// <summary>
        /// 表示するパネルを載せ、パネルの大きさに合わせる。
        /// </summary>
        public void LoadForm(UserControl uc)
        {
            // 前回の結果を残さない
            Result = 0;

            uc.Location = new Point(0, 0);
            this.ClientSize = uc.Size;
            this.Controls.Add(uc);

            // マウスイベントの転送先
            if (uc is MessageFormUC)
            {
                ((MessageFormUC)uc).setMessageForm(this);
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

        public void frmMouseMove(object sender, MouseEventArgs e)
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

/*
 * Hosts message panels in a borderless, topmost window. Each LoadForm clears the static Result
 * before swapping in the panel, and a MessageFormUC panel gets this form as its mouse target.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// メッセージ画面（MessageFormUC などのパネル）を載せる枠のないフォーム
    /// </summary>
    public partial class MessageForm : HostForm
    {
        /// <summary>押されたボタン。0 はボタンを押さずに閉じた</summary>
        public static int Result = 0;

        public MessageForm()
        {
            InitializeComponent();
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            // When AppNoActive is set, the no-activate flag is ORed into the existing extended
            // style so showing this form does not take focus from the active window.
            if (Program.settingApp.AppNoActive)
            {
                // アクティブにしない
                WinAPI.SetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE, WinAPI.GetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX.NOACTIVATE);
            }
        }

        /// <summary>
        /// 表示するパネルを載せ、パネルの大きさに合わせる。
        /// </summary>
        public override void LoadForm(UserControl uc)
        {
            // 前回の結果を残さない
            Result = 0;
            base.LoadForm(uc);

            // マウスイベントの転送先
            if (uc is MessageFormUC)
            {
                ((MessageFormUC)uc).setMessageForm(this);
            }
        }
    }
}

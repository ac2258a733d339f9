/*
 * Borderless, topmost form with no taskbar entry; its static Result is shared by every instance,
 * and Load clears it to 0 so a window closed without a decision reads as cancelled.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// プロファイル作成画面（名前入力・プラットフォーム選択・テンプレート選択）を載せる枠のないフォーム
    /// </summary>
    public partial class ProfileForm : HostForm
    {
        /// <summary>0 はキャンセル、1 は名前が決定された</summary>
        public static int Result = 0;

        /// <summary>名前入力だけで閉じる（名前変更・コピー・取込・別名保存）</summary>
        public bool isNameOnly = false;

        public ProfileForm()
        {
            InitializeComponent();
        }

        private void ProfileForm_Load(object sender, EventArgs e)
        {
            // ボタンを押さずに閉じた場合は前回の結果を残さない
            Result = 0;
        }

        // ProfileFormUC から呼ばれる名前
        public void mouseMove(object sender, MouseEventArgs e)
        {
            // Passes the event unchanged to the HostForm base handler.
            frmMouseMove(sender, e);
        }
    }
}

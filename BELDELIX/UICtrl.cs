/*
 * Wraps standard WinForms controls so each accepts a transparent background colour. The combo box
 * and the colour dialog also follow the application's no-activate option. The combo box checks
 * Program.settingApp.AppNoActive on every window message, so changing the option affects existing
 * boxes straight away. The dialog checks it only when its window is created.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    //-----------------------------------------------
    // ユーザーコントロール
    //-----------------------------------------------
    public class FCEAUC : UserControl
    {
        #region　コンストラクタ
        /// <summary>
        /// Without SupportsTransparentBackColor, setting a BackColor with alpha below 255, such as
        /// Color.Transparent, throws ArgumentException. Each subclass below sets this style for the
        /// same reason.
        /// </summary>
        public FCEAUC()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion
    }

    //-----------------------------------------------
    // ボタン
    //-----------------------------------------------
    public class BELDELIXButton : Button
    {
        #region　コンストラクタ
        public BELDELIXButton()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion
    }

    //-----------------------------------------------
    // テキストボックス
    //-----------------------------------------------
    public class BELDELIXTextBox : TextBox
    {
        #region　コンストラクタ
        public BELDELIXTextBox()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion
    }

    //-----------------------------------------------
    // ラベル
    //-----------------------------------------------
    public class BELDELIXLabel : Label
    {
        #region　コンストラクタ
        public BELDELIXLabel()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion
    }
    
    //-----------------------------------------------
    // パネル
    //-----------------------------------------------
    public class BELDELIXPanel : Panel
    {
        #region　コンストラクタ
        public BELDELIXPanel()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion
    }

    //-----------------------------------------------
    // コンボボックス
    //-----------------------------------------------
    public class BELDELIXComboBox : ComboBox
    {
        #region　コンストラクタ
        public BELDELIXComboBox()
        {
            // 透明可能
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion

        #region ウィンドウメッセージ定義

        // ウィンドウメッセージ
        private const int WM_SETFOCUS = 7;  // キーボードフォーカスを得た
        private const int WM_KILLFOCUS = 8;  // キーボードフォーカスを失った

        #endregion


        #region フォーカスを取得しない
        #region コントロールの処理

        /// <summary>
        /// フォーカスを取得したら直ぐにフォーカスを解放する
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // With the option on, WM_SETFOCUS (7) is rewritten to WM_KILLFOCUS (8) before
            // base.WndProc sees it, so the box handles each focus gain as a loss. With the option
            // off, every message passes through unchanged.
            if (Program.settingApp.AppNoActive == true)
            {
                // もしフォーカスを得たメッセージを受け取ったら
                if (m.Msg == WM_SETFOCUS)
                {
                    // 強制的にフォーカスを失ったメッセージに書き換える
                    m.Msg = WM_KILLFOCUS;
                }
            }
            base.WndProc(ref m);

        }
         #endregion
        #endregion

    }


    //-----------------------------------------------
    // 色ダイアログ
    //-----------------------------------------------
    public class BELDELIXColorDialog : ColorDialog
    {
        #region　コンストラクタ
        public BELDELIXColorDialog()
        {
        }
        #endregion

        #region ウィンドウメッセージ定義

        // ウィンドウメッセージ
        private const int WM_INITDIALOG = 272;  // 作成

        #endregion

        #region カラーダイアログフォーカスを取得しない
        #region コントロールの処理

        /// <summary>
        /// ダイアログ作成時にアクティブにならないスタイルを設定する
        /// </summary>
        protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            if (msg == WM_INITDIALOG) {
                if (Program.settingApp.AppNoActive == true)
                {
                    // Reads the dialog's extended style, ORs in the no-activate flag and writes
                    // the style back. Clicking the dialog then does not make it the active window.
                    WinAPI.SetWindowLong(hWnd, WinAPI.GWL.EXSTYLE, WinAPI.GetWindowLong(hWnd, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX.NOACTIVATE);
                }
                // Zero is returned for WM_INITDIALOG (272) without calling base.HookProc, whether
                // or not the option is on. The base handling for dialog creation is therefore
                // skipped in both cases.
                return IntPtr.Zero;
            }
            return base.HookProc(hWnd, msg, wparam, lparam);
        }
        #endregion
        #endregion
    }
}

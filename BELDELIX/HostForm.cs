/*
 * Hosts one UserControl at a time and sizes the client area to fit it. The hosted screen can drag
 * the borderless window by wiring its mouse events to the three drag handlers. A control that is
 * swapped out is removed from the form at once but disposed only on the next swap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// 画面（UserControl）を一つ載せるフォーム。画面の入れ替えと、画面から渡されるドラッグ移動
    /// </summary>
    public class HostForm : Form
    {
        /// <summary>表示中の画面と、前回の切替で外した画面</summary>
        private UserControl ucMain = null;
        /// <summary>
        /// Kept for one swap so that handlers still running on it can finish before the next
        /// LoadForm disposes it.
        /// </summary>
        private UserControl ucOld = null;

        // ドラッグ中フラグとマウス押下位置
        private bool isMouseDown = false;
        /// <summary>
        /// Cursor position minus the window's top-left corner at mouse down, in screen coordinates.
        /// </summary>
        private Point mouseOffset;

        /// <summary>
        /// 表示する画面を入れ替え、画面の大きさに合わせる。表示中にも呼ばれる。
        /// </summary>
        public virtual void LoadForm(UserControl uc)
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
                // Removed from Controls here but not disposed; disposal happens on the next
                // LoadForm call.
                this.Controls.Remove(ucOld);
            }
        }

        #region === ドラッグ移動 ===
        public void frmMouseeDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                // Example: cursor at (500,300) with the window at (400,250) gives an offset of
                // (100,50).
                mouseOffset = new Point(Cursor.Position.X - this.Left, Cursor.Position.Y - this.Top);
            }
        }

        public void frmMouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown && e.Button == MouseButtons.Left)
            {
                // The offset stays fixed during the drag, so a cursor at (520,310) moves the
                // window to (420,260).
                this.Location = new Point(Cursor.Position.X - mouseOffset.X, Cursor.Position.Y - mouseOffset.Y);
            }
        }

        public void frmMouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag.
            isMouseDown = false;
        }
        #endregion
    }
}

/*
 * Shows a small click-through, always-on-top marker window that follows Program.TobiiPoint. On
 * load it creates one Graphics scaled to the screen DPI, sizes the window and starts a timer. Each
 * tick re-asserts topmost, moves the window over the point and, while bTracking is set, draws the
 * marker chosen by settings. The marker turns red once the point has stayed the same for enough
 * ticks. setTrackingTimer stops the timer, repaints, and restarts it only while bTracking is set.
 * Closing the form stops the timer and releases the Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class TrackingForm : Form
    {
        public bool bTracking = false;
        private Timer timerTracking;
        /// <summary>
        /// Created once in load and reused by every tick. Its transform holds the DPI scale, so the
        /// shape coordinates below are in 96-DPI units.
        /// </summary>
        private Graphics gc;
        /// <summary>
        /// The transform from before scaling, restored just before the Graphics is disposed.
        /// </summary>
        private Matrix morg;
        /// <summary>
        /// The last seen gaze point and the number of consecutive ticks it has not moved.
        /// </summary>
        private Point BackPoint;
        private int BackCount;

        // EXTENDED
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Layered plus transparent lets mouse input pass through the window to whatever is
                // beneath.
                param.ExStyle = param.ExStyle | (int)WinAPI.eExtendedStyles.WS_EX_LAYERED;
                param.ExStyle = param.ExStyle | (int)WinAPI.eExtendedStyles.WS_EX_TRANSPARENT;
                if (this.FormBorderStyle != System.Windows.Forms.FormBorderStyle.None)
                {
                    param.Style = param.Style & ~(int)WinAPI.eWindowStyles.WS_BORDER;
                    param.Style = param.Style & ~(int)WinAPI.eWindowStyles.WS_THICKFRAME;
                }

                return param;
            }
        }

        public TrackingForm()
        {
            InitializeComponent();
        }

        private void TrackingForm_Load(object sender, EventArgs e)
        {
            gc = CreateGraphics();
            // DPIから拡大比率を算出
            float scale = gc.DpiX / 96F;

            morg = gc.Transform;

            // 座標系の拡大
            gc.ScaleTransform(scale, scale);

            // ウィンドウの拡大
            Size = new Size((int)(78F * scale), (int)(78F * scale));

            // ウィンドウを作ったあとで設定
            BackColor = Color.Aqua;
            // Aqua pixels become fully transparent, so only the drawn marker shows.
            TransparencyKey = BackColor;
            TopMost = true;

            timerTracking = new Timer();
            timerTracking.Interval = 1;
            timerTracking.Enabled = true;
            timerTracking.Tick += (_s, _e) => {
                // HWND_TOPMOST
                WinAPI.SetWindowPos(this.Handle,
                    -1, 0, 0, 0, 0,
                    (uint)(WinAPI.eSetWindowPosFlag.SWP_SHOWWINDOW | WinAPI.eSetWindowPosFlag.SWP_NOSIZE | WinAPI.eSetWindowPosFlag.SWP_NOMOVE
                        | WinAPI.eSetWindowPosFlag.SWP_NOACTIVATE | WinAPI.eSetWindowPosFlag.SWP_NOSENDCHANGING));

                // 更新
                Color penColor = ColorTranslator.FromHtml(Program.settingApp.TrackingColor);

                if (BackPoint != Program.TobiiPoint)
                {
                    BackPoint = Program.TobiiPoint;
                    BackCount = 0;
                }
                else
                {
                    // The counter resets on any movement. The 27th consecutive unchanged tick is
                    // the first one drawn in red.
                    if (25 < BackCount)
                        penColor = Color.Red;

                    BackCount = BackCount + 1;
                }

                // Offsets of (42,38) scaled place the window so that the point lies near the
                // marker's center at (40,40).
                int WinPosX = (int)(Program.TobiiPoint.X - 42F * scale);
                int WinPosY = (int)(Program.TobiiPoint.Y - 38F * scale);
                Location = new Point(WinPosX, WinPosY);

                if (bTracking)
                {
                    Rectangle oval;
                    // Types 0 and 1 share a 68-unit ring, 2 is an 8-unit dot and 3 is a 34-unit
                    // disc. Any other type skips drawing for this tick, after the window has
                    // already moved.
                    switch (Program.settingApp.TrackingType)
                    {
                        case 0:
                        case 1:
                            oval = new Rectangle(6, 6, 68, 68);
                            break;
                        case 2:
                            oval = new Rectangle(36, 36, 8, 8);
                            break;
                        case 3:
                            oval = new Rectangle(24, 24, 34, 34);
                            break;
                        default:
                            return;
                    }

                    switch (Program.settingApp.TrackingType)
                    {
                        case 0:
                            using (Pen pen = new Pen(penColor, 1)) gc.DrawEllipse(pen, oval);
                            break;
                        case 1:
                            using (Pen pen = new Pen(penColor, 6)) gc.DrawEllipse(pen, oval);
                            break;
                        case 2:
                            using (SolidBrush brush = new SolidBrush(penColor)) gc.FillEllipse(brush, oval);
                            break;
                        default:
                            using (SolidBrush brush = new SolidBrush(penColor)) gc.FillEllipse(brush, oval);
                            break;
                    }
                }
            };
        }

        private void TrackingForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            timerTracking.Stop();
            gc.Transform = morg;
            gc.Dispose();
        }

        public void setTrackingTimer()
        {
            // Refresh repaints the transparent background and clears marks left by earlier ticks,
            // because the tick itself never erases.
            timerTracking.Stop();
            if (bTracking)
            {
                Refresh();
                timerTracking.Interval = 1;
                timerTracking.Start();
            }
            else
            {
                Refresh();
            }
        }
    }
}

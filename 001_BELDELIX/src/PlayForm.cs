using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class PlayForm : Form
    {
        public static bool bTestMode = false;
        public static bool bStopMode = false;
        public static bool bPanelTimer = true;
        public static bool[] bPlayStop = new bool[3];
        public static List<PlayPanelForm> TogglePanel = new List<PlayPanelForm>();
        public static List<PlayPanelForm> MovePanel = new List<PlayPanelForm>();
        public static PlayPanelForm ActivationPanel = null;
        public static PlayPanelForm BlinkingPanel = null;

        public int nResult = 0;

        public PlayForm() { }

        public static void SetTogglePanel(bool on, PlayPanelForm p) { }
        public static void SetActivationPanel(bool on, PlayPanelForm p) { }
        public static void SetBlinkingPanel(bool on, PlayPanelForm p) { }
        public static int ChangePanel(int panelset) { return 0; }
        public static void StopPanelset(int panelset) { }
        public static void StopPanel(int home, bool fromPanel) { }
        public static void writeData(int key1, byte value1, int key2, byte value2) { }
        public static void initKeyData() { }
        public static void JoystickSpeedEdit(int speed, int accel, int level, int x, int y) { }
        public static void JoystickPointEdit(Point pt, Point pt2, int a, double b, double c, double d) { }
        public static void JoystickEvent(int msg, int buttons, int x, int y) { }
    }
}

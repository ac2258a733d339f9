// Stand-in for the eye tracker: reports where the user looks, in screen pixels, and no gaze
// while the eyes are closed. The environment variable EYETRACKER_GAZE says where the gaze comes
// from: "mouse" follows the mouse pointer; any other value names a file holding "X Y" for a gaze
// point and anything else (for example "closed") for closed eyes. Unset, or naming a missing
// file, the tracker is not connected: it does not run and reports no gaze.
using System;
using System.IO;
using System.Windows.Forms;

namespace EyeTracker
{
    public static class GazeTracker
    {
        private static string Source
        {
            get { return Environment.GetEnvironmentVariable("EYETRACKER_GAZE"); }
        }

        public static bool IsRunning()
        {
            return "mouse" == Source || File.Exists(Source);
        }

        /// <summary>False when there is no gaze (eyes closed, or the tracker not running).</summary>
        public static bool GetGaze(out int x, out int y)
        {
            x = y = 0;
            if ("mouse" == Source)
            {
                x = Cursor.Position.X;
                y = Cursor.Position.Y;
                return true;
            }
            if (!IsRunning())
            {
                return false;
            }
            try
            {
                string[] xy = File.ReadAllText(Source).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                return 2 == xy.Length && int.TryParse(xy[0], out x) && int.TryParse(xy[1], out y);
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}

/*
 * Keeps one per-user on/off flag in the registry so that it survives restarts. The constructor
 * opens the key, or creates it if missing, and reads the flag. Start and End change the flag and
 * write it back, and Dispose closes the key.
 */
using Microsoft.Win32;



namespace BELDELIX
{
    public class GamePlaying
    {
        private const string rKeyName = @"SOFTWARE\fentato\BELDELIX";
        private const string name = "play";
        private RegistryKey rKey;
        private bool playing = false;
        public static GamePlaying inst = null;

        public GamePlaying()
        {
            try
            {
                object val = null;

                rKey = Registry.CurrentUser.OpenSubKey(rKeyName, true);
                if (rKey == null)
                {
                    rKey = Registry.CurrentUser.CreateSubKey(rKeyName);
                }
                else
                {
                    val = rKey.GetValue(name);
                }

                // SetValue with a bool stores it as the text True or False, so only the string
                // True reads back as on. If the value is missing, False is written.
                if ( val != null )
                {
                    string strv = (string)val;
                    if ( "True" == strv )
                        playing = true;
                }
                else
                {
                    rKey.SetValue(name, false);
                }

            }
            catch { }

        }

        public bool IsPlaying()
        {
            return playing;
        }

        public void Start()
        {
            playing = true;
            rKey.SetValue(name, playing);

        }

        public void End()
        {
            playing = false;
            rKey.SetValue(name, playing);

        }

        public void Dispose()
        {
            rKey.Close();
        }
    }
}

/*
 * Starts the RestoreDriver window, and sets its AutoStart flag first when any command-line
 * argument is exactly "/AutoStart".
 */
using System;
using System.Windows.Forms;


namespace RestoreDriver
{
    //************************************************************
    //  Class  :  Program
    //************************************************************
    static class Program
    {
        //************************************************************
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created, so they run before MainForm
            // is constructed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm mainForm = new MainForm();

            // Exact, case-sensitive match against every argument, as BELDELIX matches "/Joypad".
            foreach (string s in Environment.GetCommandLineArgs())
            {
                if (s.Equals("/AutoStart"))
                {
                    // The flag is set before Application.Run shows the form, so it is already in
                    // place when the form appears.
                    mainForm.AutoStart = true;
                    break;
                }
            }

            Application.Run(mainForm);
        }
    }
}

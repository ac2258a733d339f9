/*
 * Runs pnputil through the command shell to find Plug and Play device instances whose IDs match
 * the search boxes, remove them, and rescan hardware. execCmd runs each command and leaves its
 * output in stStdout and stStderr, which the caller then appends to the output tabs.
 * lookupInstance refills the shared instances list that removeInstance reads, so a lookup has to
 * come first. btnProcess_Click chains lookup, remove, scan and a second lookup, and AutoStart runs
 * that chain once from a timer, then exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;


namespace RestoreDriver
{
    //************************************************************
    //  Class  :  MainForm
    //************************************************************
    public partial class MainForm : Form
    {
        //************************************************************
        private Timer timer;
        /// <summary>
        /// Output of the latest execCmd call; if a command fails to start, the previous command's
        /// text stays here.
        /// </summary>
        private string stStdout;
        private string stStderr;
        /// <summary>
        /// Tab captions saved at load so the '*' marker can be cleared by restoring them.
        /// </summary>
        private string stStdoutTitle;
        private string stStderrTitle;
        /// <summary>
        /// One entry per search box, null when that box is empty.
        /// </summary>
        private string[][] instTypes;
        /// <summary>
        /// Instance IDs from the latest lookup that got output; removeInstance works through this
        /// list.
        /// </summary>
        private List<string> instances;
        public bool AutoStart { get; set; }


        //************************************************************
        public MainForm()
        {
            InitializeComponent();
            // Must be set before the form loads, because MainForm_Load reads it only once.
            AutoStart = false;
        }


        //************************************************************
        private void MainForm_Load(object sender, EventArgs e)
        {
            stStdoutTitle = this.tpStdOut.Text;
            stStderrTitle = this.tpStdError.Text;

            if (AutoStart == true)
            {
                // The 500 ms timer runs the processing after Load has returned. The handler turns
                // the timer off first, so it cannot tick again while the commands run.
                timer = new Timer();
                timer.Interval = 500;
                timer.Enabled = true;
                timer.Tick += (_s, _e) =>
                        {
                            timer.Enabled = false;
                            btnProcess_Click(_s, _e);
                            // Ends the application once the unattended run is done.
                            Application.Exit();
                            timer.Stop();
                        };
            }
        }


        //************************************************************
        //  Event : [Lookup]
        //************************************************************
        private void btnLookup_Click(object sender, EventArgs e)
        {
            this.tbStdout.Clear();
            this.tbStderr.Clear();

            // Each box becomes one filter group for lookupInstance.
            instTypes = new string[][] {
                                        string2List(this.tbSearch1.Text),
                                        string2List(this.tbSearch2.Text),
                                        string2List(this.tbSearch3.Text)
                                       };

            // The checkbox adds /connected to the enumeration.
            lookupInstance(this.cbConnected.Checked, this.tbInstances);
        }


        //************************************************************
        //  Event : [Remove]
        //************************************************************
        private void btnRemove_Click(object sender, EventArgs e)
        {
            this.tbStdout.Clear();
            this.tbStderr.Clear();
            removeInstance();
        }


        //************************************************************
        //  Event : [Scan]
        //************************************************************
        private void btnScan_Click(object sender, EventArgs e)
        {
            this.tbStdout.Clear();
            this.tbStderr.Clear();
            scanInstance();
        }


        //************************************************************
        //  Event : [All Processing]
        //************************************************************
        private void btnProcess_Click(object sender, EventArgs e)
        {
            instTypes = new string[][] {
                                        string2List(this.tbSearch1.Text),
                                        string2List(this.tbSearch2.Text),
                                        string2List(this.tbSearch3.Text)
                                       };

            // tbInstanceMain shows the matches before removal and tbInstancePost shows them after
            // the rescan.
            lookupInstance(false, this.tbInstanceMain);
            removeInstance();
            scanInstance();
            lookupInstance(false, this.tbInstancePost);
        }


        //************************************************************
        private void lookupInstance(
                                    bool bConnected,
                                    TextBox tbox
                                   )
        {
            bool bMatch;
            // chcp runs in the same shell first, and '&' runs pnputil after it; the parsing below
            // looks for the line label 'Instance ID:'.
            string stCmd = "chcp 437 & pnputil.exe /enum-devices";

            if (bConnected == true)
            {
                stCmd += " /connected";
            }

            execCmd(stCmd);
            this.tbStdout.Text += stStdout;
            this.tbStderr.Text += stStderr;

            // Returns before the list is cleared, so an empty output leaves the previous instances
            // in place for removeInstance.
            if ((stStdout == null) || (stStdout.Length < 1))
            {
                return;
            }

            string[] sdouts = stStdout.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string sinsts = "";

            if (instances != null)
            {
                instances.Clear();
            }
            else
            {
                instances = new List<string>();
            }

            foreach (string sd in sdouts)
            {
                if (sd.StartsWith("Instance ID:"))
                {
                    // Split() with no arguments splits on whitespace; the last token is taken as
                    // the ID. For example, "Instance ID:    ROOT\X\0000" gives "ROOT\X\0000".
                    string[] scuts = sd.Split();
                    string sinst = scuts[scuts.Length - 1];
                    bMatch = true;

                    // Each non-null group must match (AND), and within a group any one substring
                    // is enough (OR). Contains is case-sensitive. For example, boxes "USB" and
                    // "A,B" match an ID only if it contains "USB" and also "A" or "B". If all
                    // boxes are empty, every instance matches.
                    foreach (string[] types in instTypes)
                    {
                        bool btype = false;

                        if (types == null)
                        {
                            continue;
                        }

                        foreach (string type in types)
                        {
                            if (sinst.Contains(type))
                            {
                                btype = true;
                                break;
                            }
                        }

                        if (btype == false)
                        {
                            bMatch = false;
                            break;
                        }
                    }

                    if (bMatch == true)
                    {
                        instances.Add(sinst);
                        sinsts += sinst + "\r\n";
                    }
                }
            }

            // tbInstances is updated on every lookup that gets output; tbox is an extra target.
            this.tbInstances.Text = sinsts;

            if (tbox != null)
            {
                tbox.Text = sinsts;
            }
        }


        //************************************************************
        private void removeInstance()
        {
            string ssouts = "";
            string sserrs = "";

            if (instances == null)
            {
                return;
            }

            foreach (string instance in instances)
            {
                // IDs containing '"' or '%' are skipped: a quote would end the quoted argument,
                // and cmd.exe expands '%'.
                if (instance.IndexOfAny(new char[] { '"', '%' }) >= 0)
                {
                    continue;
                }

                string scmd = "pnputil.exe /remove-device \"" + instance + "\"";
                // Each command is logged before it runs.
                this.tbRemove.Text += scmd + "\r\n";

                execCmd(scmd);
                // Output is gathered here and added to the tabs once, after the loop.
                ssouts += stStdout + "\r\n";
                sserrs += stStderr + "\r\n";
            }

            this.tbStdout.Text += ssouts;
            this.tbStderr.Text += sserrs;
        }


        //************************************************************
        private void scanInstance()
        {
            string scmd = "pnputil.exe /scan-devices";
            execCmd(scmd);
            this.tbStdout.Text += stStdout;
            this.tbStderr.Text += stStderr;
        }


        //************************************************************
        private void execCmd(string cmdText)
        {
            try
            {
                // The command goes through ComSpec with /c so that shell syntax such as '&' in the
                // lookup command works.
                Process cmd = Process.Start(new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    FileName = Environment.GetEnvironmentVariable("ComSpec"),
                    Arguments = "/c " + cmdText,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = false
                });

                // Both streams are read to the end before waiting for exit, and stdout is read
                // first.
                string debugCommandOut = cmd.StandardOutput.ReadToEnd();
                string debugCommandErr = cmd.StandardError.ReadToEnd();
                cmd.WaitForExit();
                cmd.Close();

                stStdout = debugCommandOut;
                stStderr = debugCommandErr;
            }
            catch (Exception)
            { }
        }


        //************************************************************
        private void tbStdout_TextChanged(object sender, EventArgs e)
        {
            // Adds the '*' marker only once, and only when text is present. Clear() also raises
            // this event, but a length of 0 adds nothing.
            if ((this.tbStdout.TextLength > 0) && ('*' != this.tpStdOut.Text[this.tpStdOut.Text.Length - 1]))
            {
                this.tpStdOut.Text += '*';
            }
        }


        //************************************************************
        private void tpStdOut_Enter(object sender, EventArgs e)
        {
            // Entering the tab removes the marker by restoring the saved caption.
            this.tpStdOut.Text = stStdoutTitle;
        }


        //************************************************************
        private void tbStderr_TextChanged(object sender, EventArgs e)
        {
            // Same marker rule as the stdout tab, applied to the error tab.
            if ((this.tbStderr.TextLength > 0) && ('*' != this.tpStdError.Text[this.tpStdError.Text.Length - 1]))
            {
                this.tpStdError.Text += '*';
            }
        }


        //************************************************************
        private void tpStdError_Enter(object sender, EventArgs e)
        {
            this.tpStdError.Text = stStderrTitle;
        }


        //************************************************************
        private string[] string2List(string str)
        {
            // An empty box gives null, and lookupInstance skips null groups entirely.
            if (str.Length == 0)
            {
                return null;
            }

            // "a,b" gives ["a","b"] without trimming, so "a, b" yields " b". A trailing comma
            // yields an empty entry, which every ID contains.
            if (str.Contains(",") == false)
            {
                return new string[] { str };
            }

            return str.Split(',');
        }
    }
}

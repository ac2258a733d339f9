// Stand-in for the USB output device (the controller adapter the panels' key and stick output
// goes to). Open, write one report, close. Each report received is printed to stdout as
// "USB report: " and its bytes in hex, and the last ones are kept so a test can read what the
// device got (Received). Opening fails while the environment variable USBOUTPUT_FAIL is set, as
// with no device plugged in.
using System;
using System.Collections.Generic;

namespace UsbOutput
{
    public static class UsbDevice
    {
        private const int KeepReports = 256;
        private static readonly object sync = new object();
        private static bool opened = false;

        private static readonly List<byte[]> Reports = new List<byte[]>();

        public static bool Open()
        {
            lock (sync)
            {
                opened = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("USBOUTPUT_FAIL"));
                Reports.Clear();
                return opened;
            }
        }

        public static bool Write(byte[] report)
        {
            lock (sync)
            {
                if (!opened)
                {
                    return false;
                }
                if (KeepReports <= Reports.Count)
                {
                    Reports.RemoveAt(0);
                }
                Reports.Add((byte[])report.Clone());
                Console.WriteLine("USB report: " + BitConverter.ToString(report).Replace('-', ' '));
                return true;
            }
        }

        /// <summary>The last reports received since Open, oldest first.</summary>
        public static byte[][] Received()
        {
            lock (sync)
            {
                return Reports.ToArray();
            }
        }

        public static void Close()
        {
            lock (sync)
            {
                opened = false;
            }
        }
    }
}

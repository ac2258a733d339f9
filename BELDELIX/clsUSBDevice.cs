/*
 * Takes a snapshot of the DeviceID of each Win32_USBHub instance found by a WMI query, then
 * compares it with the snapshot kept from the previous call to find added and removed devices.
 * CheckDevice gets a fresh snapshot from GetUSBDevices, looks up each new ID among the old ones
 * and each old ID among the new ones, then stores the fresh snapshot, so each result depends on
 * when the previous check ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace BELDELIX
{
    class clsUSBDevice
    {
        /// <summary>
        /// Snapshot from the previous CheckDevice call; it is empty before the first call, so the
        /// first check treats every present device as added.
        /// </summary>
        static List<USBDeviceInfo> usbDevicesBefore = new List<USBDeviceInfo>();
        /// <summary>
        /// Kept equal to usbDevicesBefore.Count after each check, and decides which of the two
        /// scans run.
        /// </summary>
        static int numBeforeDevices = 0;
        public static List<USBDeviceInfo> GetUSBDevices()
        {
            List<USBDeviceInfo> devices = new List<USBDeviceInfo>();

            ManagementObjectCollection collection;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_USBHub"))
            {
                collection = searcher.Get();
            }
            foreach (var device in collection)
            {
                devices.Add(new USBDeviceInfo(
                (string)device.GetPropertyValue("DeviceID")));
            }
            collection.Dispose();

            return devices;
        }
        /// <summary>
        /// デバイスの接続数と各デバイスのIDを比較して、同じ数と同じIDを保有すればしっかり接続できていると言えるはず
        /// </summary>
        public static void CheckDevice()
        {
            List<USBDeviceInfo> usbDevicesAfter = GetUSBDevices();
            DateTime dtnow = DateTime.Now;
            string outputDate = dtnow.ToString("HH:mm:ss.ff ");
            // With equal counts both scans run, so a device removed while another was added is
            // still found by its ID.
            if (usbDevicesAfter.Count >= numBeforeDevices)
            {
                //追加されたデバイスを探す
                foreach (USBDeviceInfo device in usbDevicesAfter)
                {
                    // Nested linear search by DeviceID, so the cost grows with the product of both
                    // list sizes.
                    bool found = false;
                    foreach (USBDeviceInfo d in usbDevicesBefore)
                    {
                        if (device.DeviceID == d.DeviceID)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        string usbDeviceCtrl = string.Format("Add Device ID: {0}", device.DeviceID);
                    }
                }
            }
            // With fewer devices than before, only this removal scan runs; for example, 3 before
            // and 2 now skips the addition scan.
            if (usbDevicesAfter.Count <= numBeforeDevices)
            {
                //削除されたデバイスを探す
                foreach (USBDeviceInfo device in usbDevicesBefore)
                {
                    bool found = false;
                    foreach (USBDeviceInfo d in usbDevicesAfter)
                    {
                        if (d.DeviceID == device.DeviceID)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        string usbDeviceCtrl = string.Format("Del Device ID: {0}", device.DeviceID);
                    }
                }
            }
            // Stores the reference to this scan so the next check compares against it.
            usbDevicesBefore = usbDevicesAfter;
            numBeforeDevices = usbDevicesAfter.Count;
        }
    }
}

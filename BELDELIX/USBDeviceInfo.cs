/*
 * Holds a device ID string that is set once, at construction.
 */
namespace BELDELIX
{
    class USBDeviceInfo
    {
        public USBDeviceInfo(string deviceID)
        {
            DeviceID = deviceID;
        }

        public string DeviceID { get; private set; }
    }
}

// Stand-in for the maker's USB library (namespace JALBETIX.IO.USB), which is not in the source.
// No device is ever attached here: a ProUSB never opens, so Validation gives false and Transmit
// and Receive fail, which is what the callers check for.
using System;

namespace JALBETIX.IO.USB
{
    public class DeviceInfo
    {
        public Guid ClassGuid { get; set; }

        public Guid InterfaceClassGuid { get; set; }

        public string DeviceID { get; set; }
    }

    public class ProUSB : IDisposable
    {
        private bool isOpen;

        /// <summary>
        /// Raised when the device is plugged in or out; with no device it is never raised.
        /// </summary>
        public event EventHandler DeviceChange;

        /// <summary>
        /// Would open the device that deviceInfo names, with the window handle for its plug
        /// notices; no device is attached, so it stays closed.
        /// </summary>
        public ProUSB(IntPtr ownerHandle, DeviceInfo deviceInfo, int timeout, int deviceIndex, bool shared)
        {
            this.isOpen = false;
        }

        /// <summary>
        /// True only for a device that is open; null gives false.
        /// </summary>
        public static bool Validation(ProUSB device)
        {
            return device != null && device.isOpen;
        }

        public bool Transmit(byte[] data)
        {
            return this.isOpen;
        }

        /// <summary>
        /// Nothing is read without a device: the buffer is left as it is and the result is false.
        /// </summary>
        public bool Receive(ref byte[] data)
        {
            return this.isOpen;
        }

        public bool Receive(ref byte[] data, int length)
        {
            return this.isOpen;
        }

        /// <summary>
        /// Clears the device's pipes before a transfer; with no device there is nothing to clear.
        /// </summary>
        public void ResetPipe()
        {
        }

        public void Dispose()
        {
            this.isOpen = false;
        }
    }
}

/*
 * Declares P/Invoke entry points into a native CAN library. A caller initializes the library and
 * opens a channel to get an integer handle. It then uses that handle to set bus parameters, switch
 * the bus on or off, and read or write frames.
 */
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Welmelio
{
    /// <summary>
    /// Backed by uint; zero means OK and one means error.
    /// </summary>
    public enum WelmelioStatus : uint
    {
        Welmelio_OK = 0,
        Welmelio_ERROR = 1
	}

    public static class Pegasus
    {
        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canInitializeLibrary();

        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canBusOff(int handle);

        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canBusOn(int handle);

        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canSetBusParams(int handle, int freq, uint tseg1, uint tseg2, uint sjw, uint noSamp, uint syncmode);

        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canWrite(int handle, int id, byte[] msg, int dlc, int flag);

        /// <summary>
        /// The caller allocates the message buffer; id, length, flags and time come back through
        /// out parameters.
        /// </summary>
        [DllImport("PegasusIntf.dll")]
        public static extern WelmelioStatus canRead(int handle, out int id, byte[] msg, out int dlc, out int flag, out long time);

        [DllImport("PegasusIntf.dll")]
        public static extern int canOpenChannel(int channel, int flags);
    }
}

/*
 * Declares delegate signatures for serial data, terminal text, baud-rate requests, settings
 * queries and property changes. It also declares two interfaces: ISerialPort for writing and for
 * receive and search events, and ISerialStream, which adds open and close, connection state and a
 * data timeout.
 */
using System;
using System.IO.Ports;
namespace CommonCode
{
    #region Delegates
    public delegate void NewSerialDataToWriteEventArgs(object sender, string str);
    public delegate void NewTerminalDataEventArgs(object sender, string str);
    public delegate void BaudRateChangeRequestEventArgs(object sender, int baudrate);
    /// <summary>
    /// The byte count travels beside the array, in the same way WriteBytes and ByteBuffer.Add take
    /// a count separate from the array.
    /// </summary>
    public delegate void NewSerialDataEventArgs(object sender, byte[] data, int size);
    /// <summary>
    /// Stop is passed by ref, so a handler can set it and the code that raised the event reads the
    /// changed value after the call.
    /// </summary>
    public delegate void QuerySettingsEventArgs(object sender, ref bool Stop);
    public delegate void StringChangedEventArgs(object sender, string Property, string Value);
    public delegate void CANportQueryConfigEventArgs(object sender);
    #endregion

    #region Interfaces
    public interface ISerialPort
    {
        void WriteLine(string str);
        void WriteBytes(byte[] inBytes, int size);
        event NewSerialDataEventArgs NewSerialDataReceived;
        event EventHandler SearchCancelled;
        event EventHandler SearchStarted;

    }

    public interface ISerialStream 
    {
        event StringChangedEventArgs PropertyChanged;
        void WriteLine(string str);
        void WriteBytes(byte[] inbytes, int size);
        void Open();
        void Close();
        void ResetConnectionTimer();
        bool IsOpen { get; }
        bool IgnoreTimeout { get; set;}
        event NewSerialDataEventArgs NewSerialDataReceived;
        event EventHandler SearchCancelled;
        event EventHandler SearchStarted;
        event EventHandler Connected;
        event QuerySettingsEventArgs QuerySettings;

        TimeSpan TimeSinceDataReceived { get;}
     
       
    }
    #endregion
}

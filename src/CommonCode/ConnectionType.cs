namespace CommonCode
{
    public enum ConnectionType
    {
        SerialPort = 0,
        File = 1,
        Socket = 2,
        CANport = 3
    }

    public enum ConnectionDeviceType : uint
    {
        SERIAL_CONNECTION = 0,
        TCPIP_CONNECTION = 1,
        CAN_CONNECTION = 2
    }

    /// <summary>
    /// Modes of the connection dialog: Normal, Auto-Baud and Recovery.
    /// </summary>
    public enum ConnectionModePolled
    {
        GREEN = 0,
        NARROW = 1,
        SPAN = 2
    }
}

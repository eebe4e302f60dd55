/*
 * Builds a serial-port connection. It creates a GPSSerialPort, a ProcessSerialData and a
 * SerialConfigurator, wraps them in one SerialConnection, and wires their events. Received data
 * feeds the processor and settings queries go to the configurator. Search start, search cancel and
 * disconnect all clear the processor buffer, so stale bytes never carry over to the next session.
 * The processor can ask the port to change its baud rate, and outgoing text from the processor or
 * the configurator is written to the port.
 */
#region using statements


using System;

#endregion


namespace CommonCode
{
    public class SerialPortFactory
    {
        GPSSerialPort serialPort;
        ProcessSerialData processor;
        SerialConfigurator configurator;
        SerialConnection myConnection;

        public SerialPortFactory()
        {
            //  Empty constructor, creates all three objects
            serialPort = new GPSSerialPort();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);
            myConnection = new SerialConnection(serialPort, processor, configurator);

            //  Make connections

            serialPort.NewSerialDataReceived += new NewSerialDataEventArgs(processor.processor_NewSerialDataReceived);
            serialPort.QuerySettings += new QuerySettingsEventArgs(configurator.configurator_QuerySettings);
            serialPort.SearchStarted += new EventHandler(processor.ClearSerialBuffer);
            serialPort.SearchCancelled += new EventHandler(processor.ClearSerialBuffer);
            serialPort.Disconnected += new EventHandler(processor.ClearSerialBuffer);
            // The baud-rate handoff is wired only here, because the port is the one transport in
            // this set that has a ChangeBaudRate handler.
            processor.BaudRateChangeRequest += new BaudRateChangeRequestEventArgs(serialPort.ChangeBaudRate);
            processor.NewSerialDataToWrite += new NewSerialDataToWriteEventArgs(WriteOutString);
            configurator.NewSerialDataToWrite += new NewSerialDataToWriteEventArgs(WriteOutString);
        }

        private void WriteOutString(object sender, string str)
        {
            serialPort.WriteLine(str);
        }

        /// <summary>
        /// Passes the port name, baud rate and mode straight to the port; the wiring made in the
        /// constructor stays in place.
        /// </summary>
        public void SetConnection(String comport, int baudrate, int mode)
        {
            serialPort.SetConnection(comport, baudrate, mode);
        }


        public SerialConnection GetConnection()
        {
            return this.myConnection;
        }
    }
}

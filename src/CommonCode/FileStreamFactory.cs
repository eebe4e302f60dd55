/*
 * Puts together a file-backed connection. It creates a GPSFileStream, a ProcessSerialData and a
 * SerialConfigurator, wraps them in one SerialConnection, and wires them together. Incoming data
 * goes to the processor, settings queries go to the configurator, and a search start or cancel
 * clears the processor buffer. Text that the processor or the configurator wants to send is routed
 * back to the file stream.
 */
using System;

namespace CommonCode
{
    public class FileStreamFactory
    {
        GPSFileStream filestream;
        ProcessSerialData processor;
        SerialConfigurator configurator;
        SerialConnection myConnection;

        public FileStreamFactory()
        {
            // Empty constructor, creates all three objects
            filestream = new GPSFileStream();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);
            myConnection = new SerialConnection(filestream, processor, configurator);

            //	Make connections
            filestream.NewSerialDataReceived += new NewSerialDataEventArgs(processor.processor_NewSerialDataReceived);
            filestream.QuerySettings += new QuerySettingsEventArgs(configurator.configurator_QuerySettings);
            filestream.SearchCancelled += new EventHandler(processor.ClearSerialBuffer);
            filestream.SearchStarted += new EventHandler(processor.ClearSerialBuffer);
            processor.NewSerialDataToWrite += new NewSerialDataToWriteEventArgs(WriteOutString);
            configurator.NewSerialDataToWrite += new NewSerialDataToWriteEventArgs(WriteOutString);
        }

        /// <summary>
        /// Shared sink for outgoing text from both the processor and the configurator, so the two
        /// write to the same stream.
        /// </summary>
        private void WriteOutString(object sender, string str)
        {
            filestream.WriteLine(str);
        }

        public void SetConnection(int Option, String Filename)
        {
            filestream.SetConnection(Option, Filename);
        }


        /// <summary>
        /// Returns the same instance on every call.
        /// </summary>
        public SerialConnection GetSerialConnection()
        {
            return this.myConnection;
        }
    }
}

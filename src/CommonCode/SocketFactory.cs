/*
 * Builds a socket-backed connection. It creates a GPSSocket, a ProcessSerialData and a
 * SerialConfigurator, wraps them in one SerialConnection, and connects received data to the
 * processor and settings queries to the configurator. Search start, search cancel and disconnect
 * clear the processor buffer. Outgoing text from either the processor or the configurator is
 * written back to the socket.
 */
using System;

namespace CommonCode
{
    public class SocketFactory
    {
        GPSSocket socket;
        ProcessSerialData processor;
        SerialConfigurator configurator;
        SerialConnection myConnection;

        public SocketFactory()
        {
            // Empty constructor, creates all three objects
            socket = new GPSSocket();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);
            myConnection = new SerialConnection(socket, processor, configurator);

		    //	Make connections
            socket.NewSerialDataReceived	+=new NewSerialDataEventArgs(processor.processor_NewSerialDataReceived);
            socket.QuerySettings			+=new QuerySettingsEventArgs(configurator.configurator_QuerySettings);
            socket.SearchStarted			+=new EventHandler(processor.ClearSerialBuffer);
            socket.SearchCancelled          += new EventHandler(processor.ClearSerialBuffer);
            socket.Disconnected             += new EventHandler(processor.ClearSerialBuffer);
		    processor.NewSerialDataToWrite	+=new NewSerialDataToWriteEventArgs(WriteOutString);
			configurator.NewSerialDataToWrite += new NewSerialDataToWriteEventArgs(WriteOutString);
		}

        private void WriteOutString(object sender, string str)
        {
            socket.WriteLine(str);
        }

        /// <summary>
        /// Passes the address and port strings on unchanged; nothing is parsed here.
        /// </summary>
        public void SetConnection(String IP, String Port)
        {
            socket.SetConnection(IP, Port);
        }


        public SerialConnection GetSerialConnection()
        {
            return this.myConnection;
        }
    }
}

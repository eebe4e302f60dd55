/*
 * Groups a stream, a processor and a configurator into one object. The three references are fixed
 * at construction and exposed read-only.
 */
namespace CommonCode
{
    public class SerialConnection
    {
        private ISerialStream stream;
        private IProcessor processor;
        private ISerialConfigurator configurator;

        public ISerialStream Stream
        {
            get { return this.stream; }
        }
        public IProcessor Processor
        {
            get { return this.processor; }
        }
        public ISerialConfigurator Configurator
        {
            get { return this.configurator; }
        }

        /// <summary>
        /// Stores the arguments as given, with no null check.
        /// </summary>
        public SerialConnection(ISerialStream inStream,
                                IProcessor inProcessor,
                                ISerialConfigurator inConfigurator)
        {
            this.stream = inStream;
            this.processor = inProcessor;
            this.configurator = inConfigurator;
        }
    }
}

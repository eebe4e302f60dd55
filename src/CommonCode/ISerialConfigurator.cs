/*
 * Lists the commands a receiver configurator offers: turning required and logging messages on and
 * off, querying, saving, writing out and restoring receiver settings, and writing one line out.
 */
namespace CommonCode
{
    public interface ISerialConfigurator
    {
        void SetupRequiredMessages(bool bStopQueryFlag);
        void TurnOffRequiredMessages();
        void ReQueryReceiverSettings();
        void SwapRxApplications();
        void SaveReceiverSettings();
        void WriteOutReceiverConfig();
        void RestoreReceiverConfig();
        void WriteOutChangedS320Settings();
        void QueryS320Settings(bool WriteOutAllCommands, bool ResetVariables);
        void WriteOutLoggingMessages(bool bDelay);
        void TurnOffLoggingMessages();
        void WriteLineOutSide(string str);
    }
}

/*
 * Defines the contract for talking to a receiver over a port. A caller locates it with
 * FindReceiver and follows its state through GetReceiverStatus and ReceiverStatusChanged. The
 * caller can query controller, application, subscription and radio details, send raw data, and run
 * an upgrade that StartUpgrade begins and packet counts and a percent string track. Timeouts raise
 * their own event, with a counter that the caller reads and resets.
 */
using System;
using System.Collections.Generic;

namespace PribeTro.ReceiverInterface
{
    /// <summary>
    /// Same signature as EventHandler; used only by the Timeout event below.
    /// </summary>
    public delegate void TimeoutEventHandler(object sender, EventArgs e);

    public interface RxInterface
    {
        int iGetCurrentBaudRate();

        bool Disconnect();

        eReceiverPort_Status GetReceiverStatus();

        string GetReceiverStatusString();

        event EventHandler ReceiverStatusChanged;

        void FindReceiver(string sPortName, string sPortDescription, bool bAutoBaud, string sBaudRate);

        List<string> GetValidAutoSearchRates();

        string GetControllerName();
        string GetControllerVersion();
        string GetControllerBootVersion();

        string GetReceiverAppName_InUse();
        string GetReceiverSlot_InUse();
        string GetReceiverAppName_Other();
        string GetReceiverSlot_Other();

        string GetReceiverVersion();
        string GetReceiverVersion_Other();
        string GetReceiverSysver();
        string GetReceiverSubscriptions();
        string GetReceiverType();
        string GetReceiverDescription();

        event TimeoutEventHandler Timeout;
        double GetRxTimeoutCount();
        void ResetRxTimeoutCount();

        string GetReceiverUpgradeVersion();
        string GetReceiverOtherUpgradeVersion();
        string GetReceiverSysverUpgradeVersion();
        string GetControllerUpgradeVersion();
        void SetControllerUpgradeVersion(string s);
        string GetRadioUpgradeVersion();

        string GetErrorString();
        string GetDebugString();

        /// <summary>
        /// Packet counters are ints while progress is a string, so a caller that wants a numeric
        /// ratio computes it from these two.
        /// </summary>
        int GetCurrentUpgradeTransmitPacket();
        int GetTotalUpgradeTransmitPackets();
        string GetPercentComplete();

        int GetRxBaudRate();
        void SetRxBaudRate(int iBaudRate);

        void TransmitRawBytes(byte[] abData);
        void TransmitRawBytes(string sData);

        void StartUpgrade(byte[] abUpgradeFile, int iAppLocation, bool bActivateLoader, bool bAllowAutobaud, string filename);
        void AbortUpgrade();

        /// <summary>
        /// Auto search and loader activation each pair an availability query with a getter and a
        /// setter, so callers can check support before changing the setting.
        /// </summary>
        bool AutoSearchAvailable();
        bool GetAutoSearchStatus();
        void SetAutoSearchStatus(bool bEnabled);

        bool ActivateLoaderAvailable();
        bool GetActivateLoaderStatus();
        void SetActivateLoaderStatus(bool bEnabled);
        
        void SendBootMessage();
        void CompletedRxUpgrade();

        /* UHF radio functions */
        string GetUHFradioVersion();
        string GetUHFradioSerialNumber();
        double GetUHFradioFrequency();
        bool GetUHFradioAutoFrequency();
        int GetUHFradioMode();
        string GetUHFradioModeString();

        void SendDebugCommands();

    }
}

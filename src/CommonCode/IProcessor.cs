/*
 * Declares the events a data interpreter raises (ASCII text as strings, binary data as byte
 * arrays, and correction data tagged with a MessageType) and a call that clears its buffer.
 */
namespace CommonCode
{
    #region Events
    public delegate void BinaryDataEventArgs(object sender, byte[] bNewData);
    public delegate void NMEADataEventArgs(object sender, string sNewData);
    public delegate void CorrectionDataEventArgs(object sender, byte[] bNewData, MessageType msgType);
    #endregion

    public interface IProcessor
    {
        #region Events
        event NMEADataEventArgs NewASCIIData;
        event BinaryDataEventArgs NewBinaryData;
        event CorrectionDataEventArgs NewCorrectionsData;
        #endregion
        /// <summary>
        /// Clear interpreter buffer
        /// </summary>
        void ClearSerialBuffer();
    }

}

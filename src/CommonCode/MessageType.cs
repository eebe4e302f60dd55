/*
 * Numbers message kinds from BIN = 0 to NOTFOUND = 10; CorrectionDataEventArgs carries one of them
 * with each payload.
 */
namespace CommonCode
{
    public enum MessageType
    {
        BIN = 0,
        ASCII = 1,
        RXRESPONSE = 2,
        PTSS1 = 3,
        CMR = 4,
        RTCM3 = 5,
        DATETIME = 6,
        ROX = 7,
        DFX = 8,
        RAW = 9,
        NOTFOUND = 10
    }
}

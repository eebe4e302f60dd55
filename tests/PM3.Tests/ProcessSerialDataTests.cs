/*
 * Feeds raw receiver bytes (NMEA sentences, JSHOW replies and $BIN packets) through
 * ProcessSerialData and checks the values that land in the shared GPSDatabase singleton. Each test
 * builds its input with Nmea or Bin and passes it to Feed, which hands the whole buffer and its
 * length to processor_NewSerialDataReceived. It then reads the parsed values back from the
 * database.
 */
using System;
using System.Linq;
using System.Text;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>Bytes from the receiver, parsed into GPSDatabase as the screens read it.</summary>
    public class ProcessSerialDataTests
    {
        /// <summary>
        /// The parser writes into this same singleton, so the test reads its results here rather
        /// than from the processor.
        /// </summary>
        private readonly GPSDatabase db = GPSDatabase.Instance;
        private readonly ProcessSerialData processor = new ProcessSerialData();

        public ProcessSerialDataTests()
        {
            // xUnit creates a new class instance for each test, so Initialize runs before every
            // test on the database they all share.
            db.Initialize();
        }

        private void Feed(byte[] bytes)
        {
            processor.processor_NewSerialDataReceived(this, bytes, bytes.Length);
        }

        private void Feed(string text)
        {
            Feed(Encoding.ASCII.GetBytes(text));
        }

        public static string Nmea(string body)
        {
            // XOR of every character between '$' and '*'. For example, body "AB" gives 0x41 ^ 0x42
            // = 0x03.
            int sum = body.Aggregate(0, (s, c) => s ^ c);
            // "X2" writes the checksum as two upper-case hex digits, so 0x03 becomes "*03".
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        public static byte[] Bin(int id, byte[] payload)
        {
            // Packet layout: "$BIN", a 2-byte id, a 2-byte payload length, the payload, a 2-byte
            // sum of the payload bytes that wraps modulo 65536, then CR LF. BitConverter uses the
            // machine's byte order. A 60-byte payload gives 8 + 60 + 2 + 2 = 72 bytes.
            var packet = Encoding.ASCII.GetBytes("$BIN")
                .Concat(BitConverter.GetBytes((ushort)id))
                .Concat(BitConverter.GetBytes((ushort)payload.Length))
                .Concat(payload)
                .Concat(BitConverter.GetBytes((ushort)payload.Sum(b => b)))
                .Concat(new byte[] { 13, 10 });
            return packet.ToArray();
        }

        [Fact]
        public void JShowRepliesFillThePortAndReceiverSettingsOnceThisPortIsKnown()
        {
            db.JshowMessagesUpdateEnabled = true;
            // Port A's settings have no target until THISPORT is known, so this MASK reply must
            // leave iMaskAngle unchanged.
            Feed("$>JSHOW,MASK,15\r\n");
            Assert.NotEqual(15, db.DataRxConfig.iMaskAngle);

            // Once THISPORT,PORTA arrives, the BAUD reply goes to port A's config and the repeated
            // MASK reply is applied.
            Feed("$>JSHOW,THISPORT,PORTA\r\n$>JSHOW,BAUD,38400\r\n$>JSHOW,MASK,15\r\n");
            Assert.Equal("PORTA", db.DataRxConfig.Thisport);
            Assert.Equal(38400, db.DataConfigPortA.iBaudRate);
            Assert.Equal(15, db.DataRxConfig.iMaskAngle);
        }

        [Fact]
        public void GsaWithAGoodChecksumSetsTheDopsAndABadOneIsDropped()
        {
            Feed(Nmea("GPGSA,A,3,01,02,03,04,05,06,07,08,,,,,1.8,0.9,1.5"));
            Assert.Equal(1.8f, db.PDOP);
            Assert.Equal(0.9f, db.HDOP);
            Assert.Equal(1.5f, db.VDOP);

            // The "*00" checksum doesn't match the body, so the sentence is dropped and PDOP keeps
            // the 1.8 from the sentence before.
            Feed("$GPGSA,A,3,01,02,03,04,05,06,07,08,,,,,2.8,1.9,2.5*00\r\n");
            Assert.Equal(1.8f, db.PDOP);
        }

        [Fact]
        public void Bin1InFullModeSetsThePositionAndALineSplitAcrossReadsIsJoined()
        {
            // Full mode is set first because that is the mode in which this test expects Bin1 to
            // write the position.
            db.runningInFullPocketMax = true;
            // Payload offsets, as the asserts read them: latitude at 12, longitude at 20 and
            // height (a float) at 28.
            var payload = new byte[60];
            payload[1] = 9;
            BitConverter.GetBytes(2100).CopyTo(payload, 2);
            BitConverter.GetBytes(345600.0).CopyTo(payload, 4);
            BitConverter.GetBytes(51.05).CopyTo(payload, 12);
            BitConverter.GetBytes(-114.07).CopyTo(payload, 20);
            BitConverter.GetBytes(1048.5f).CopyTo(payload, 28);
            var packet = Bin(1, payload);

            // The first 30 bytes hold the 8-byte header and 22 payload bytes, so the packet is not
            // complete yet and the position must not change.
            Feed(packet.Take(30).ToArray());
            Assert.NotEqual(51.05, db.Latitude);
            // The other 42 bytes complete the packet. The parser must join them to the bytes it
            // kept from the first read.
            Feed(packet.Skip(30).ToArray());

            Assert.Equal(51.05, db.Latitude);
            Assert.Equal(-114.07, db.Longitude);
            Assert.Equal(1048.5f, db.Height);
        }
    }
}

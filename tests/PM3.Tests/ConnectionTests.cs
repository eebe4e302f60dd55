using CommonCode;
using ReceiverStub;
using Xunit;

namespace PM3.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void SocketConnectQueriesFillTheDatabaseAndFullModeBringsInBin1()
        {
            using (var rig = new Rig(new ReceiverOptions { Engine = "SX2", InUseApp = "WAAS", OtherApp = "RTKBAS", Lat = 51.5 }))
            {
                rig.Connect();
                var db = rig.Db;
                Assert.Equal("PORTA", db.DataRxConfig.Thisport);
                Assert.Equal("SX2", db.ReceiverEngine);
                Assert.True(db.bValidJNP);

                // The flag is set before SetupRequiredMessages because in quick-config mode
                // $JBIN,1,1 is not expected to be sent.
                db.runningInFullPocketMax = true;
                rig.Connection.Configurator.SetupRequiredMessages(false);
                Assert.True(rig.Receiver.WaitForCommand("$JBIN,1,1", 5000));
                Assert.True(Rig.WaitFor(() => System.Math.Abs(db.Latitude - 51.5) < 0.01));
            }
        }
    }
}

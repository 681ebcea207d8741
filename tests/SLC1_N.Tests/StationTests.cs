using System.Windows.Forms;
using Xunit;
using static Station;

[Collection("station")]
public class StationTests
{
    private readonly Station station;

    public StationTests(Station station)
    {
        this.station = station;
    }

    [Fact]
    public void Start_ConnectsTestersAndPlcAndShowsFourChannels()
    {
        Assert.True(WaitUntil(() => Text(station.Main, "lb_CH1Communication_status") == "OK" && Text(station.Main, "lb_CH4Communication_status") == "OK"));
        Assert.Equal(System.Drawing.Color.Green, UI(() => Find<Control>(station.Main, "pb_PLC_CommunicationStatus").BackColor));
        for (int ch = 1; ch <= 4; ch++)
            Assert.True(WaitUntil(() => Text(station.Main, $"lb_CH{ch}_Status") == "待机"));
    }
}

/*
 * Checks that the precompiled serializer writes game messages as fixed bytes and reads them back
 * intact. Write and Read each use a new MemoryStream and serializer, so every round trip decodes
 * exactly the bytes that were produced.
 */
using System.IO;
using PBMessage;
using Xunit;

/// <summary>
/// Job 45: game-server messages go through the precompiled serializer (PBMessageSerializer) in the shape
/// that the server expects.
/// </summary>
public class ProtocolTests
{
    static byte[] Write(object message)
    {
        using (var ms = new MemoryStream())
        {
            new PBMessageSerializer().Serialize(ms, message);
            // ToArray returns everything written to the stream, whatever its current position.
            return ms.ToArray();
        }
    }

    static T Read<T>(byte[] bytes)
    {
        using (var ms = new MemoryStream(bytes))
        {
            // Passes null and the requested type, then casts the returned object to T.
            return (T)new PBMessageSerializer().Deserialize(ms, null, typeof(T));
        }
    }

    [Fact]
    public void FishHitCommandHasTheWireBytesAndRoundTrips()
    {
        var cmd = new CMD
        {
            cmd = 10301,
            timestamp = "1",
            param_10301 = new CMD.cmd_10301 { bulletId = 2, fishId = 99, roomid = 7 }
        };
        byte[] bytes = Write(cmd);
        Assert.Equal(new byte[] { 0x08, 0xBD, 0x50, 0x12, 0x01, 0x31, 0x22, 0x06, 0x08, 0x02, 0x10, 0x63, 0x18, 0x07 }, bytes);

        CMD back = Read<CMD>(bytes);
        Assert.Equal(99, back.param_10301.fishId);
        // Only param_10301 was set, so another payload, such as param_10206, must come back null.
        Assert.Null(back.param_10206);
    }

    [Fact]
    public void EventWithRepeatedFishSurvivesARoundTrip()
    {
        var evt = new EVT { evt = 20303, code = 0, servicetime = "t", param_20303 = new EVT.evt_20303() };
        evt.param_20303.deathFishId.Add(5);
        evt.param_20303.deathFishId.Add(6);
        evt.param_20303.addFish.Add(new EVT.evt_20303_Fish
        {
            fishId = 9, fishConfId = 3, routeConfId = 2, lifeValue = 40,
            postion = new EVT.evt_XYZ { x = 1, y = -2, z = 3 },
            rotation = new EVT.evt_XYZ(), scale = new EVT.evt_XYZ { x = 1, y = 1, z = 1 }
        });

        EVT back = Read<EVT>(Write(evt));
        // Deserialized entries must keep their order, 5 then 6.
        Assert.Equal(new[] { 5, 6 }, back.param_20303.deathFishId);
        // The negative y = -2 must survive the round trip.
        Assert.Equal(-2, back.param_20303.addFish[0].postion.y);
        Assert.Equal(40, back.param_20303.addFish[0].lifeValue);
    }
}

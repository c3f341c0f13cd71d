using System.IO;
using Xunit;

/// <summary>
/// Job 44: usage reports reach the stats server; made while it cannot be reached, they are kept in
/// the local stats log and sent at the next start.
/// </summary>
public class StatsTests
{
    [Fact]
    public void ReportsReachTheStatsServerOrWaitInTheLocalLogForTheNextStart()
    {
        string data, device, log;
        using (var server = new GameServer())
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            data = game.Data;
            device = File.ReadAllText(Path.Combine(data, "device-id.txt")).Trim();
            log = Path.Combine(data, "stats", "1.log");
            Assert.True(game.WaitUntil(() => server.Log.Contains("devNo " + device + " logs AppStart"), 20), server.Log);

            // The server goes away; the pearl won by an advert is reported into the local log.
            server.Dispose();
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            Assert.True(game.WaitUntil(() => File.Exists(log) && File.ReadAllText(log).Contains("\"Point\""), 20), game.Tail);
        }

        using (var server = new GameServer())
        using (var game = new Game(data))
        {
            Assert.True(game.WaitUntil(() => server.Log.Contains("devNo " + device + " logs Point"), 30), server.Log + game.Tail);
            Assert.True(game.WaitUntil(() => !File.Exists(log), 20), game.Tail);
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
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

    /// <summary>
    /// A plain web server on the stats address answers the stats requests with an error page (501,
    /// no POST taken): the start takes it for a failed stats start, not for a gateway answer.
    /// </summary>
    [Fact]
    public void AnErrorPageOnTheStatsAddressFailsTheStatsStart()
    {
        using (var web = new HttpListener())
        {
            web.Prefixes.Add("http://127.0.0.1:5001/");
            web.Start();
            Task.Run(() =>
            {
                byte[] page = Encoding.UTF8.GetBytes("<!DOCTYPE HTML><html><body><h1>Error response</h1><p>Error code: 501</p></body></html>");
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = web.GetContext();
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                    {
                        return;
                    }
                    context.Response.StatusCode = 501;
                    context.Response.ContentType = "text/html";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }
            });

            using (var game = new Game())
            {
                Assert.True(game.WaitForLog("StatsRestClient Check Fail - IdleServer is empty", 30), game.Tail);
                Assert.Contains("GetIdleServer is error", game.Log);
                Assert.DoesNotContain("GetIdleServer is ok", game.Log);
                Assert.DoesNotContain("Exception", game.Log);
            }
        }
    }
}

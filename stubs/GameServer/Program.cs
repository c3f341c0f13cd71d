// Stand-in for the game's servers: gateway, HTTP user/buy/general API and WebSocket game server on
// 127.0.0.1:<gamePort>, stats server on 127.0.0.1:<statsPort>. State lives in memory only.
//   dotnet run --project stubs/GameServer -- [gamePort=9100] [statsPort=5001] [statsAppId=1] [statsAppKey=talberex-stats] [--config NAME=NUMBER]...
// --config replaces a number of Config.json (e.g. time=8, the seconds of a round) in the rules and in the config it serves.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GameServer
{
    /// <summary>The shared state; every handler and the round timer run under Gate.</summary>
    public class Server
    {
        /// <summary>The path the client builds: /{project}/{version}/ (TalberexTools.cs).</summary>
        public const string Prefix = "/talberex -TDUnderwaterFishing-boss/2.0.4/";

        public readonly object Gate = new object();
        public readonly ServerConfig Config;
        public readonly Accounts Accounts = new Accounts();
        public readonly Rooms Rooms;
        public readonly HttpApi Http;
        public readonly StatsApi Stats;

        public Server(ServerConfig config, int statsAppId, string statsAppKey)
        {
            Config = config;
            Rooms = new Rooms(this);
            Http = new HttpApi(this);
            Stats = new StatsApi(statsAppId, statsAppKey);
        }

        public void Log(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + line);
        }
    }

    public static class Program
    {
        static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static async Task<int> Main(string[] args)
        {
            var settings = args.Where((arg, i) => i > 0 && args[i - 1] == "--config").ToList();
            args = args.Where((arg, i) => arg != "--config" && (i == 0 || args[i - 1] != "--config")).ToArray();
            int gamePort = args.Length > 0 ? int.Parse(args[0]) : 9100;
            int statsPort = args.Length > 1 ? int.Parse(args[1]) : 5001;
            int statsAppId = args.Length > 2 ? int.Parse(args[2]) : 1;
            string statsAppKey = args.Length > 3 ? args[3] : "talberex-stats";

            string configPath = Path.Combine(AppContext.BaseDirectory, "Config.json");
            if (!File.Exists(configPath))
            {
                Console.Error.WriteLine("GameServer: no game config at " + configPath);
                return 1;
            }
            var server = new Server(ServerConfig.Load(configPath, settings), statsAppId, statsAppKey);

            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k =>
            {
                k.Listen(IPAddress.Loopback, gamePort);
                k.Listen(IPAddress.Loopback, statsPort);
            });
            WebApplication app = builder.Build();
            app.UseWebSockets(new WebSocketOptions { KeepAliveInterval = TimeSpan.FromSeconds(30) });
            app.Run(ctx => Serve(server, ctx, ctx.Connection.LocalPort == statsPort, app.Lifetime.ApplicationStopping));

            await app.StartAsync();
            server.Log(string.Format("GameServer ready: game http://127.0.0.1:{0}{1} (ws too), stats http://127.0.0.1:{2}{3}",
                gamePort, Server.Prefix, statsPort, StatsApi.Prefix));

            CancellationToken stopping = app.Lifetime.ApplicationStopping;
            Task ticker = Task.Run(async () =>
            {
                while (!stopping.IsCancellationRequested)
                {
                    lock (server.Gate)
                    {
                        server.Rooms.Tick(DateTime.UtcNow);
                    }
                    try
                    {
                        await Task.Delay(100, stopping);
                    }
                    catch (TaskCanceledException)
                    {
                    }
                }
            });
            await app.WaitForShutdownAsync();
            await ticker;
            server.Log("GameServer stopped");
            return 0;
        }

        /// <summary>Routes a request by its decoded path: the game prefix (HTTP or WebSocket) or the stats prefix.</summary>
        static async Task Serve(Server server, HttpContext ctx, bool stats, CancellationToken stopping)
        {
            string path = ctx.Request.Path.Value ?? "";
            string prefix = stats ? StatsApi.Prefix : Server.Prefix;
            if (!stats && ctx.WebSockets.IsWebSocketRequest && (path + "/").TrimEnd('/') == prefix.TrimEnd('/'))
            {
                await GameSocket.Run(server, ctx, stopping);
                return;
            }
            if (!path.StartsWith(prefix, StringComparison.Ordinal))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            string route = path.Substring(prefix.Length);
            string body;
            using (var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8))
            {
                body = await reader.ReadToEndAsync();
            }
            var request = new ApiRequest
            {
                Method = ctx.Request.Method,
                Body = body,
                Json = ParseObject(body),
                Authorization = ctx.Request.Headers["Authorization"],
                Host = "127.0.0.1:" + ctx.Connection.LocalPort,
            };
            ApiReply reply;
            lock (server.Gate)
            {
                reply = stats ? server.Stats.Handle(route, request) : server.Http.Handle(route, request);
                server.Log((stats ? "stats " : "http ") + route + (reply == null ? " unknown -> 404" : " -> " + reply.Note));
            }
            if (reply == null)
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            string text = reply.Json.ToJsonString(JsonOut);
            if (reply.SignWith != null)
            {
                ctx.Response.Headers["Authorization"] = Accounts.Md5(reply.SignWith.Secret + text);
            }
            ctx.Response.ContentType = "application/json;charset=utf-8";
            await ctx.Response.WriteAsync(text, Encoding.UTF8);
        }

        /// <summary>The body as a JSON object; an empty object when it is a form or not JSON.</summary>
        static JsonObject ParseObject(string body)
        {
            try
            {
                return JsonNode.Parse(body) as JsonObject ?? new JsonObject();
            }
            catch (JsonException)
            {
                return new JsonObject();
            }
        }
    }
}

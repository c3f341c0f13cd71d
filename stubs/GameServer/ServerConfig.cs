// Stand-in for the game's servers: the game data the server plays by, read from the game's own
// Config.json (the same bytes general/getConfig serves to the client).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// The parts of Config.json the server uses: round time, fish counts, bullets, fish and routes,
    /// and the asset bundle table. Field names are the keys of the file (see ConfigRoot.cs).
    /// </summary>
    public class ServerConfig
    {
        public int max;
        public int min;
        public int time;
        public int initBullet;
        public int startLimit;
        public int initGold;
        public int useGold;
        public List<int> allowCount = new List<int>();
        public int nextStart;
        public List<BulletCfg> bullet = new List<BulletCfg>();
        public List<FishCfg> fish = new List<FishCfg>();
        public List<RouteCfg> route = new List<RouteCfg>();
        public List<ResCfg> u3dResAndroid = new List<ResCfg>();
        public List<ResCfg> u3dResIOS = new List<ResCfg>();

        /// <summary>The file as read, served unchanged by getConfig.</summary>
        public byte[] Raw;

        public class BulletCfg { public int id; public int consume; public int hurt; public int aim; }
        public class FishCfg { public int id; public string name; public double chance; public int price; public int speed; public int life; public int limit; public List<int> routeIgnore = new List<int>(); }
        public class RouteCfg { public int id; public Xyz p; public Xyz r; public ScaleCfg s; }
        public class Xyz { public int x; public int y; public int z; }
        public class ScaleCfg { public Range x; public Range z; }
        public class Range { public int max; public int min; }
        public class ResCfg { public string name; public int version; public int gvu; public int gvl; }

        /// <summary>The config file; each setting NAME=NUMBER replaces that number of the file, in the rules and in what is served.</summary>
        public static ServerConfig Load(string path, IEnumerable<string> settings)
        {
            byte[] raw = File.ReadAllBytes(path);
            if (settings.Any())
            {
                JsonNode root = JsonNode.Parse(raw, null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
                foreach (string setting in settings)
                {
                    string[] pair = setting.Split('=');
                    root[pair[0]] = int.Parse(pair[1]);
                }
                raw = System.Text.Encoding.UTF8.GetBytes(root.ToJsonString());
            }
            var options = new JsonSerializerOptions
            {
                IncludeFields = true,
                ReadCommentHandling = JsonCommentHandling.Skip,
                AllowTrailingCommas = true,
            };
            ServerConfig cfg = JsonSerializer.Deserialize<ServerConfig>(raw, options);
            cfg.Raw = raw;
            return cfg;
        }

        public BulletCfg Bullet(int id)
        {
            return bullet.FirstOrDefault(b => b.id == id);
        }

        public FishCfg Fish(int id)
        {
            return fish.FirstOrDefault(f => f.id == id);
        }

        public RouteCfg Route(int id)
        {
            return route.FirstOrDefault(r => r.id == id);
        }
    }
}

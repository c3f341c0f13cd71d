// Stand-in for the game's servers: the accounts, sessions and round records they keep, in memory,
// and the crypto the client expects of them (RSA key pair for the login ciphertext, MD5 signatures).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace GameServer
{
    /// <summary>A guest or named account with its secret (the 32-char md5 "password").</summary>
    public class Account
    {
        public int Userid;
        public bool Guest;
        public string Name;
        public string Secret;
        public string DevNo = "";
        public string Token;
        public int Gold;
        public int LockFish;
        public int AutoShoot;
        public int AdDay;
        public int AdViews;
        public DateTime LastCreate = DateTime.MinValue;
        /// <summary>The id of the room (its current round) the user sits in, 0 when none.</summary>
        public int RoomId;
        public GameSocket Socket;
        /// <summary>Games this user played on this server, oldest first.</summary>
        public List<GameRecord> Games = new List<GameRecord>();

        public string Nickname
        {
            get { return Guest ? "游客" + Userid : Name; }
        }

        public byte[] SecretBytes
        {
            get { return Encoding.UTF8.GetBytes(Secret); }
        }
    }

    /// <summary>One played game: its rounds in order.</summary>
    public class GameRecord
    {
        public List<RoundRecord> Rounds = new List<RoundRecord>();
    }

    /// <summary>The result of one round (one room id), as settlement, get-result and record report it.</summary>
    public class RoundRecord
    {
        public int RoundId;
        public int Date;
        public int Consuming;
        public int NextRoomId;
        public List<SeatResult> Seats = new List<SeatResult>();
    }

    public class SeatResult
    {
        public int Place;
        public int Userid;
        public string Nickname;
        public int Master;
        public int State;
        public int Wealth;
        public int Bullet;
        public int Score;
        public int ScoreTotal;
    }

    /// <summary>All accounts, tokens and crypto; every member is used under Server.Gate.</summary>
    public class Accounts
    {
        /// <summary>How far a ciphertext or a signed body's timestamp may be from the server clock.</summary>
        public const long TimestampWindowMs = 60000;

        readonly Dictionary<int, Account> byId = new Dictionary<int, Account>();
        readonly Dictionary<string, Account> byName = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> byToken = new Dictionary<string, Account>();
        readonly RSA rsa = RSA.Create(1024);
        int nextUserid = 10001;

        public static readonly Regex Md5Hex = new Regex("^[0-9a-f]{32}$");

        /// <summary>base64 X.509 SubjectPublicKeyInfo of the server's key, as the client parses it.</summary>
        public string PublicKeyBase64
        {
            get { return Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo()); }
        }

        public Account ById(int userid)
        {
            Account acc;
            return byId.TryGetValue(userid, out acc) ? acc : null;
        }

        public Account ByName(string name)
        {
            Account acc;
            return byName.TryGetValue(name, out acc) ? acc : null;
        }

        public Account ByToken(string token)
        {
            Account acc;
            return token != null && byToken.TryGetValue(token, out acc) ? acc : null;
        }

        public Account Create(bool guest, string name, string secret, int gold)
        {
            var acc = new Account { Userid = nextUserid++, Guest = guest, Name = name, Secret = secret, Gold = gold };
            byId[acc.Userid] = acc;
            if (!guest)
            {
                byName[name] = acc;
            }
            return acc;
        }

        /// <summary>Gives the account a new token; the previous one stops working.</summary>
        public string NewToken(Account acc)
        {
            DropToken(acc);
            acc.Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            byToken[acc.Token] = acc;
            return acc.Token;
        }

        public void DropToken(Account acc)
        {
            if (acc.Token != null)
            {
                byToken.Remove(acc.Token);
                acc.Token = null;
            }
        }

        /// <summary>
        /// Opens a login ciphertext: base64 RSA PKCS#1 v1.5 blocks joined by ";;", whose plain text
        /// is the secret followed by a 13-digit ms timestamp. Returns 0 (ok), 3 (cannot be
        /// decrypted) or 4 (timestamp too far from now), the login statuses of the client.
        /// </summary>
        public int OpenCiphertext(string ciphertext, out string secret)
        {
            secret = null;
            if (string.IsNullOrEmpty(ciphertext))
            {
                return 3;
            }
            string plain;
            try
            {
                var bytes = new List<byte>();
                foreach (string block in ciphertext.Split(";;"))
                {
                    bytes.AddRange(rsa.Decrypt(Convert.FromBase64String(block), RSAEncryptionPadding.Pkcs1));
                }
                plain = Encoding.UTF8.GetString(bytes.ToArray());
            }
            catch (Exception)
            {
                return 3;
            }
            if (plain.Length < 13 || !plain.Substring(plain.Length - 13).All(char.IsAsciiDigit))
            {
                return 3;
            }
            long ts = long.Parse(plain.Substring(plain.Length - 13));
            secret = plain.Substring(0, plain.Length - 13);
            return Math.Abs(NowMs() - ts) > TimestampWindowMs ? 4 : 0;
        }

        public static long NowMs()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public static string Md5(string text)
        {
            return Md5(Encoding.UTF8.GetBytes(text));
        }

        public static string Md5(byte[] bytes)
        {
            return Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant();
        }
    }
}

/*
 * Shared base for a persistent singleton MonoBehaviour that holds the app's network helpers: MD5
 * request signing, millisecond timestamps shifted by offsetTimestamp, RSA encryption with a base64
 * public key, and coroutine-based HTTP calls. Each call parses the JSON reply and sends any
 * nonzero "code" to CatchError. Awake builds one header dictionary and one form, and GetHeaders
 * and GetWWWForm hand out those same objects on every call, so all callers share them. Several
 * helpers read the clock through TalberexTools.instance rather than through this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using UnityEngine;

namespace Talberex.NetWork
{
    //===========================================================================
    //
    // MyToolsBase<T>
    //
    //===========================================================================
    public class MyToolsBase<T> : SingletonMonoBehavioure<T> where T : MyToolsBase<T> {

        #region Variable
        /// <summary>
        /// One header set reused by every GetHeaders call; only the Authorization entry changes
        /// between calls.
        /// </summary>
        protected Dictionary<string, string> headers;
        protected WWWForm form;
        /// <summary>
        /// Milliseconds added to the local clock by timestamp. It is public, so it can be set from
        /// outside.
        /// </summary>
        public long offsetTimestamp;
        /// <summary>
        /// Last value issued by Get13TimeStamp, kept so that its results strictly increase.
        /// </summary>
        long tempTimestamp;
        public long timestamp {
            // Current Unix time in milliseconds plus offsetTimestamp. It reads the clock through
            // the TalberexTools singleton, so that instance must already exist.
            get { return offsetTimestamp + long.Parse(TalberexTools.instance.GetNowTimeStamp()); }
        }
        #endregion

        #region MonoBehavioure
        protected override void Awake() {
            base.Awake();

            // Keeps the object, and with it any running request coroutines, alive across scene
            // loads.
            DontDestroyOnLoad(this);

            headers = new Dictionary<string, string>(){
                {
                    "Accept", "application/json"
                },
                {
                    "Accept-Encoding", "gzip, deflate"
                },
                {
                    "Content-Type", "application/json;charset=utf-8"
                }
            };

            form = new WWWForm();
            form.AddField("Request Method", "POST" );
        }
        #endregion

        #region Toll Method
        public virtual string GetMD5(string content) {
            // Signs content by putting AppBaseData.password in front of it before hashing. The
            // result is 32 lowercase hex characters, with the dashes from BitConverter removed.
            byte[] result = Encoding.UTF8.GetBytes(AppBaseData.password + content);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(result);
            string sign = BitConverter.ToString(output).Replace("-", String.Empty).ToLower();

            Debug.Log("sign:" + sign);
         
            return sign;
        }

        public virtual string GetMD5NoPassword(string express)
        { 
            byte[] result = Encoding.UTF8.GetBytes(express);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(result);
            return BitConverter.ToString(output).Replace("-", String.Empty).ToLower();
        }
 
        /// <summary>
        /// Returns the 32 hex characters of the digest as bytes, not the 16 raw digest bytes.
        /// WebSocketService uses these 32 bytes as its message head.
        /// </summary>
        public virtual byte[] GetBytesMD5(byte[] result) {
            return Encoding.Default.GetBytes(this.GetStringMD5(result));
        }

        public virtual string GetStringMD5(byte[] result) {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output =  md5.ComputeHash(result);
            return BitConverter.ToString(output).Replace("-", String.Empty).ToLower();
        }
        /// <summary>
        /// Gets the10 time stamp.余13位去3位
        /// </summary>
        /// <returns>The10 time stamp.</returns>
        public virtual int Get10TimeStamp()
        {
            // Drops the millisecond part: 1700000000123 ms becomes 1700000000 s.
            return (int)(timestamp / 1000);
        }
        public virtual string Get13TimeStamp()
        {
            // Keeps results strictly increasing: if the clock has not moved past the last value,
            // the last value plus one is used instead. For example, a clock of 1000 returns "500",
            // and a second call in the same millisecond returns "501".
            if (tempTimestamp < timestamp) {
                tempTimestamp = timestamp;
            } else {
                tempTimestamp += 1;
            }

            //需要延迟3秒之内
            return (tempTimestamp - 500).ToString();
        }

        public virtual string GetNowTimeStamp () {
            // Milliseconds since the Unix epoch in UTC, without offsetTimestamp.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString() ;
        }

        public virtual void CatchError(int code) {
            // Only logs the code; the request's success callback is not called for any of these
            // codes.
            switch (code) {

                case Code.error700:
                    print(code + "系统未处理异常,code:");
                    break;

                case Code.error800:
                    print(code + "请求类型 POST/GET 错误");
                    break;

                case Code.error801:
                    print(code + "请求过于频繁");
                    break;

                case Code.error802:
                    print(code + "签名无效（错误、过期、重复）");
                    break;

                case Code.error803:
                    print(code + "请求的业务与服务器相关配置不符");
                    break;

                case Code.error804:
                    print(code + "POST 数据超出限制");
                    break;

                case Code.error805:
                    print(code + "上传文件错误，如大小超出限制");
                    break;

                case Code.error806:
                    print(code + "上传文件未知错误");
                    break;

                case Code.error807:
                    print(code + "存在多余的参数");
                    break;

                case Code.error808:
                    print(code + "缺乏必要参数");
                    break;

                case Code.error809:
                    print(code + "缺乏资源配置文件");
                    break;

                case Code.error1000:
                    print(code + "token 错误（未登录）");
                    break;

                case Code.error1001:
                    print(code + "WS未连接！");
                    break;

                case Code.error1002:
                    //管理密钥错误，如GS API (/idx.php/api/v1)
                    print("管理密钥错误!");
                    break;

                default:
                    print(code);
                    break;
            }
        }

        public virtual string GetXmlPublickKey(string publicKey )
        {
            // Parses the base64 public key with BouncyCastle, then writes the modulus and exponent
            // as unsigned big-endian base64 in the XML form that
            // RSACryptoServiceProvider.FromXmlString accepts.
            RsaKeyParameters key = (RsaKeyParameters)Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));

            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
                Convert.ToBase64String(key.Modulus.ToByteArrayUnsigned()), Convert.ToBase64String(key.Exponent.ToByteArrayUnsigned()));
        }
        /// <summary>
        /// 加密后使用(;;)分割成字符串
        /// </summary>
        /// <returns>The RS.</returns>
        /// <param name="publicKey">Public key.</param>
        /// <param name="encryptString">Encrypt string.</param>
        public virtual string GetRSA(string publicKey, string encryptString)
        {
            try
            {
                string publicKeyXmlSchema = GetXmlPublickKey(publicKey);
                byte[] PlainTextBArray, CypherTextBArray;
                string Result = string.Empty;
                RSACryptoServiceProvider rsaKeyProvider = new RSACryptoServiceProvider();
                rsaKeyProvider .FromXmlString(publicKeyXmlSchema);
                PlainTextBArray = (new UTF8Encoding()).GetBytes(encryptString);
                int encryptStringLength = PlainTextBArray.Length;
                int modulus = rsaKeyProvider.KeySize / 8;//1024/8=128
                // PKCS#1 v1.5 padding (Encrypt with false) costs 11 bytes per block, so each chunk
                // holds at most the key size in bytes minus 11. With a 1024-bit key, a 300-byte
                // input splits into chunks of 117, 117 and 66 bytes, giving three base64 blocks
                // joined by ";;".
                int bufferSize = modulus - 11;//防止字节为0 
                byte[] buffer = new byte[bufferSize];
                MemoryStream msInput = new MemoryStream(PlainTextBArray);
                MemoryStream msOutput = new MemoryStream();
                // Empty input reads 0 bytes, skips the loop and returns an empty string.
                int readLen = msInput.Read(buffer, 0, bufferSize);
                int blockIndex = 0;
                while (readLen > 0)
                {
                    byte[] temp = new byte[readLen];
                    Array.Copy(buffer, 0, temp, 0, readLen);
                    CypherTextBArray = rsaKeyProvider.Encrypt(temp, false);
                    // The next chunk is read before the current ciphertext is appended; the loop
                    // ends when this read returns 0.
                    readLen = msInput.Read(buffer, 0, bufferSize);
                    // The separator goes only between blocks, never before the first.
                    if (blockIndex++ > 0)
                    {
                        Result += ";;";
                    }
                    Result += Convert.ToBase64String(CypherTextBArray);
                }
                msInput.Close();
                msOutput.Close();
                rsaKeyProvider.Clear();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual JsonData GetJsonData()
        {
            // Each call takes a new Get13TimeStamp value, so it also advances that shared counter.
            return new JsonData
                {
                    ["token"] = AppBaseData.Token,
                    ["timestamp"] = Get13TimeStamp()
                };
        }

        public virtual Dictionary<string, string> GetHeaders(string sign = null)
        {
            // The old entry is removed first because Dictionary.Add throws on an existing key. A
            // null sign therefore leaves no Authorization header at all.
            if (headers.ContainsKey("Authorization"))
            {
                headers.Remove("Authorization");
            }
            if (sign != null)
            {
                headers.Add("Authorization", sign);
            }

            // Returns the shared dictionary itself, so a later call also changes headers that were
            // handed out earlier.
            return headers;
        }

        public virtual WWWForm GetWWWForm()
        {
            // Returns the same form object on every call, as created in Awake with its Request
            // Method field.
            return form;
        }

        public virtual void HttpRequest(string url, WWWForm form, System.Action<JsonData> action)
        {
            // Runs as a coroutine on this MonoBehaviour, so the request stops if its GameObject is
            // deactivated or destroyed.
            StartCoroutine(httpRequest(url, form, action));
        }

        public virtual void HttpRequest(string url, byte[] postData, System.Action<JsonData> action)
        {
            StartCoroutine(httpRequest(url, postData, action));
        }

        public virtual void HttpRequest(string url, byte[] postData, Dictionary<string, string> headers, System.Action<JsonData> action)
        {
            StartCoroutine(httpRequest(url, postData, headers, action));
        }

        protected virtual IEnumerator httpRequest(string url, WWWForm form, System.Action<JsonData> action)
        {
            using WWW www = new WWW(url, form);

            // Polls once per frame until the download finishes.
            while (!www.isDone)
            {
                yield return null;
            }
            // Transport errors are only printed; the callback is not called.
            if (www.error == null)
            {
                JsonData jd = JsonMapper.ToObject(www.text);
                // A reply whose code is not an integer makes int.Parse throw, which ends the
                // coroutine.
                int code = int.Parse(jd["code"].ToString());

                // Only code 0 reaches the callback; every other code goes to CatchError.
                if (code == 0)
                {
                    action(jd);
                }
                else
                {
                    CatchError(code);
                }
            }
            else
            {
                print(www.error);
            }
        }
       
        /// <summary>
        /// Same flow as the form overload, but posts raw bytes.
        /// </summary>
        protected virtual IEnumerator httpRequest(string url, byte[] postData, System.Action<JsonData> action)
        {
            using WWW www = new WWW(url, postData);

            while (!www.isDone)
            {
                yield return null;
            }
            if (www.error == null)
            {
                JsonData jd = JsonMapper.ToObject(www.text);
                int code = int.Parse(jd["code"].ToString());

                if (code == 0)
                {
                    action(jd);
                }
                else
                {
                    CatchError(code);
                }
            }
            else
            {
                print(www.error);
            }
        }

        /// <summary>
        /// Same flow again, posting raw bytes with the given headers, for example the dictionary
        /// from GetHeaders.
        /// </summary>
        protected virtual IEnumerator httpRequest(string url, byte[] postData, Dictionary<string, string> headers, System.Action<JsonData> action)
        {
            using WWW www = new WWW(url, postData, headers);

            while (!www.isDone)
            {
                yield return null;
            }
            if (www.error == null)
            {
                JsonData jd = JsonMapper.ToObject(www.text);
                int code = int.Parse(jd["code"].ToString());

                if (code == 0)
                {
                    action(jd);
                }
                else
                {
                    CatchError(code);
                }
            }
            else
            {
                print(www.error);
            }
        }
        #endregion
    }
}

/*
 * Builds event batches, posts them through RestClient and keeps a local fallback file for events
 * that failed on the network. Failed batches are appended to the AppId.log file as one JSON line
 * per log, and the file is re-signed with an MD5 stored in a second file named after AppId. At
 * startup SendFile reads the file back, checks the signature and posts all lines as one batch. It
 * deletes both files only when the reply is fully successful. A non-empty file whose lines no
 * longer match the signature is neither extended nor resent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Stats
{
    internal class StatsSender : IDisposable
    {
        private int AppId { get; }
        private string AppKey { get; }
        private string DevNo { get; }
        private RestClient RestClient { get; set; }
        private string DirPath { get; set; }
        private string LogFilePath { get; set; }
        private string SignFilePath { get; set; }

        internal StatsSender(int appId, string appKey, string devNo, string gateway, string baseUrl, string version)
        {
            AppId = appId;
            AppKey = appKey;
            DevNo = devNo;

            // In the Windows editor the folder sits under the project's data path; on every other
            // platform it sits under the persistent data path.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                DirPath = Application.dataPath + "\\" + "stats";
            }
            else
            {
                DirPath = Application.persistentDataPath + "/" + "stats";
            }

            Debug.Log(DirPath);

            // Both files are named after AppId, so each app id has its own pair.
            LogFilePath = DirPath + "/" + AppId + ".log";
            SignFilePath = DirPath + "/" + AppId;

            Debug.LogFormat("DirPath={0}", DirPath);
            Debug.LogFormat("LogFilePath={0}", LogFilePath);
            Debug.LogFormat("SignFilePath={0}", SignFilePath);

            RestClient = new RestClient(appId, appKey, devNo, gateway, baseUrl, version);
        }

        public IEnumerator Init(Action<bool> action)
        {
            return RestClient.Init(action);
        }

        public void Dispose()
        {
            RestClient.Dispose();
        }

        public long Timestamp()
        {
            return RestClient.Timestamp;
        }

        public IEnumerator Send(string type, string content = "")
        {
            var inputVo = new InputVo();
            inputVo.appId = AppId;
            inputVo.devNo = DevNo;
            inputVo.logs = new List<Log>();
            // Each call sends exactly one log. Its date is whole seconds counted from the tick
            // offset, cast to int.
            inputVo.logs.Add(new Log()
            {
                type = type,
                date = (int)((DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000),
                content = content
            });

            return RestClient.Post(inputVo, outputVo =>
            {
                // Only a network or HTTP failure (code 800) is saved for resend. Code 808 from a
                // failed Check is not saved, and a non-zero status is only logged.
                if (outputVo.code == 800)
                {
                    Save(inputVo);
                }
                else if (outputVo.status != 0)
                {
                    Debug.LogErrorFormat("post request is error - status={0}", outputVo.status);
                }
            });
        }

        /// <summary>
        /// Called from StatsLogger.Init after RestClient.Init. If nothing is stored or the
        /// signature fails, Read returns null and nothing is posted.
        /// </summary>
        public IEnumerator SendFile()
        {
            InputVo inVo = Read();
            if (inVo != null)
            {
                yield return RestClient.Post(inVo, outputVo =>
                {
                    if (outputVo.code == 0 && outputVo.status == 0)
                    {
                        // Both files are removed together, so the next Save starts from an empty,
                        // unsigned file.
                        File.Delete(LogFilePath);
                        File.Delete(SignFilePath);
                    }
                    else
                    {
                        // On failure the files stay and are tried again on the next SendFile.
                        Debug.LogErrorFormat("post request is error - code={0},status={1}", outputVo.code, outputVo.status);
                    }
                });
            }
        }

        private void Save(InputVo inputVo)
        {
            // An empty file needs no signature, but a non-empty one must match before anything is
            // appended.
            List<string> lines = GetLogFileInfo();
            if (lines.Count > 0 && !CheckFileContent(lines))
            {
                Debug.LogErrorFormat("Stats send save fail - {0},{1}", inputVo, "local file sign error");
                return;
            }

            using (StreamWriter sw = new StreamWriter(LogFilePath, true))
            {
                try
                {
                    if (inputVo.logs != null)
                    {
                        foreach (Log log in inputVo.logs)
                        {
                            var content = JsonUtility.ToJson(log);
                            sw.WriteLine(content);
                            // New lines are added to the list so that the signature below covers
                            // old and new lines together.
                            lines.Add(content);
                        }
                    }
                }
                catch (IOException e)
                {
                    Debug.LogErrorFormat("Stats send save fail - {0},{1}", inputVo, e.Message);
                    // An IOException returns here and skips re-signing.
                    return;
                }
            }

            SignFileContent(lines);
        }

        private InputVo Read()
        {
            // GetLogFileInfo has already dropped blank lines.
            List<string> lines = GetLogFileInfo();
            if (lines.Count == 0)
            {
                return null;
            }

            if (!CheckFileContent(lines))
            {
                Debug.LogErrorFormat("Stats send Read fail - local file sign error");
                return null;
            }

            InputVo inputVo = new InputVo();
            List<Log> logs = new List<Log>();
            foreach (string line in lines)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    logs.Add(JsonUtility.FromJson<Log>(line));
                }
            }

            inputVo.appId = AppId;
            inputVo.devNo = DevNo;
            inputVo.logs = logs;

            return inputVo;
        }

        private FileStream GetLogFile()
        {
            if (!Directory.Exists(DirPath))
            {
                Directory.CreateDirectory(DirPath);
            }

            // OpenOrCreate means that reading creates an empty log file when none exists. The
            // caller's StreamReader disposes the stream.
            return new FileStream(LogFilePath, FileMode.OpenOrCreate);
        }

        private List<string> GetLogFileInfo()
        {
            // On iPhone no stored lines are returned, so Read gives null and nothing is resent,
            // and Save skips the signature check.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return new List<string>();
            }
            else
            {
                List<string> lines = new List<string>();
                using (StreamReader sr = new StreamReader(GetLogFile()))
                {
                    string str;
                    while ((str = sr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            lines.Add(str);
                        }
                    }
                }

                return lines;
            }
        }

        private bool CheckFileContent(List<string> lines)
        {
            if (!File.Exists(SignFilePath))
            {
                Debug.LogErrorFormat("StatsSender checkFile fail - SignFilePath not exists");
                return false;
            }

            string sign = File.ReadAllText(SignFilePath);
            if (string.IsNullOrEmpty(sign))
            {
                Debug.LogErrorFormat("StatsSender checkFile fail - sign is empty");
                return false;
            }

            StringBuilder str = new StringBuilder();
            foreach (string line in lines)
            {
                str.Append(line);
            }

            // The signed text is all lines joined with no separator, followed by _AppId_AppKey.
            // For lines a and b, AppId 7 and key k, it is ab_7_k.
            string signText = string.Format("{0}_{1}_{2}", str.ToString(), AppId, AppKey);
            string md5 = StatsUtils.Md5(signText);
            if (sign != md5)
            {
                Debug.LogErrorFormat("StatsSender checkFile fail - sign is error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the same text as CheckFileContent and overwrites the signature file with its MD5.
        /// </summary>
        private void SignFileContent(List<string> lines)
        {
            StringBuilder str = new StringBuilder();
            foreach (string line in lines)
            {
                str.Append(line);
            }

            string signText = string.Format("{0}_{1}_{2}", str.ToString(), AppId, AppKey);
            var sign = StatsUtils.Md5(signText);
            File.WriteAllText(SignFilePath, sign);
        }
    }
}

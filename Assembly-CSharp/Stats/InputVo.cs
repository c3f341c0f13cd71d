/*
 * Serializable data for one upload batch: app and device fields, a timestamp string, and a list of
 * events, each with a type, a date and a content string, turned to JSON elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Stats
{
    [Serializable]
    internal class InputVo
    {
        public string timestamp;
        public int appId;
        public string devNo;
        public List<Log> logs;

        public override string ToString()
        {
            var strs = new StringBuilder();
            foreach (Log log in logs)
            {
                strs.Append(log.ToString());
            }

            // Doubled braces print literal ones; timestamp is left out of this text and logs are
            // joined with no separator.
            return string.Format("{{appId={0},devNo={1},logs=[{2}]}}", appId, devNo, strs);
        }
    }

    [Serializable]
    internal class Log
    {
        public string type;
        public int date;
        public string content;

        public override string ToString()
        {
            return string.Format("{{type={0},date={1},content={2}}}", type, date, content);
        }
    }
}

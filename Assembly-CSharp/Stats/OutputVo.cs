using System;

namespace Stats
{
    /// <summary>
    /// Reply of the stats server: code 0 and status 0 mean the logs were taken. The client makes
    /// its own replies for failures it sees itself (800 network error or HTTP error status, 808 check failed).
    /// </summary>
    [Serializable]
    internal class OutputVo
    {
        public int code;
        public int status;

        public OutputVo()
        {
        }

        public OutputVo(int code)
        {
            this.code = code;
        }
    }
}

/*
 * Response envelope with code, msg and datas keys, plus integer result codes.
 */
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    /// <summary>
    /// Code on the envelope is a string, so checks against these ints need a parse first.
    /// </summary>
    public class NetReturnCode
    {
        public static readonly int Error = -1;
        public static readonly int Success = 0;
    }

    /// <summary>
    /// 网络返回报文
    /// </summary>
    public class NetReturnStruct
    {
        private string _code;
        private string _msg;
        private object _datas;

        [JsonProperty("code")]
        public string Code {
            get { return _code; }
            set { _code = value; }
        }

        [JsonProperty("msg")]
        public string Msg {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// Declared as object, so Newtonsoft.Json leaves JSON objects and arrays here as JObject or
        /// JArray for the caller to convert.
        /// </summary>
        [JsonProperty("datas")]
        public object Datas {
            get { return _datas; }
            set { _datas = value; }
        }
    }
}

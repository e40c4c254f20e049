/*
 * Printer option record whose JSON keys come from the private fields. The public properties only
 * wrap those fields and are ignored by Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    /// <summary>
    /// 打印设置
    /// </summary>
    public class PrinterSetting
    {
        [JsonProperty("name")]
        private string _name;
        [JsonProperty("desc")]
        private string _desc;
        [JsonProperty("version")]
        private string _version;
        /// <summary>
        /// 是否启用
        /// </summary>
        [JsonProperty("enable")]
        private string _enable;
        /// <summary>
        /// 左偏移量
        /// </summary>
        [JsonProperty("left")]
        private int _left;
        /// <summary>
        /// 顶部偏移量
        /// </summary>
        [JsonProperty("top")]
        private int _top;

        /// <summary>
        /// Without JsonIgnore, each property would add a second key for the same value, such as
        /// Name next to name.
        /// </summary>
        [JsonIgnoreAttribute]
        public string Name { get => _name; set => _name = value; }
        [JsonIgnoreAttribute]
        public string Desc { get => _desc; set => _desc = value; }
        [JsonIgnoreAttribute]
        public string Version { get => _version; set => _version = value; }
        /// <summary>
        /// Enable is a string, not a bool, so the JSON value for enable is carried as text.
        /// </summary>
        [JsonIgnoreAttribute]
        public string Enable { get => _enable; set => _enable = value; }
        [JsonIgnoreAttribute]
        public int Left { get => _left; set => _left = value; }
        [JsonIgnoreAttribute]
        public int Top { get => _top; set => _top = value; }
    }
}

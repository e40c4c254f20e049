/*
 * Return-message record, stored in the Invoice_ReturnMsg table through Dapper.Contrib. It pairs a
 * request serial number with an MQ message, a status and a Ts string. As in InvoiceHis, the JSON
 * names sit on the private fields, and each setter raises PropertyChanged after storing its value.
 */
using System;
using peldavik.windows.dzfp.Contract.Enums;
using Dapper.Contrib.Extensions;
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    [Serializable]
    [Table("Invoice_ReturnMsg")]
    public class InvoiceReturn : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Dapper.Contrib leaves this [Key] property out of inserts as a database-generated
        /// identity.
        /// </summary>
        [Dapper.Contrib.Extensions.Key]
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("fpqqlsh")]
        private string _fpqqlsh;
        /// <summary>
        /// 发票请求流水号
        /// </summary>
        public string Fpqqlsh {
            get { return _fpqqlsh; }
            set {
                _fpqqlsh = value;
                this.OnPropertyChanged("Fpqqlsh");
            }
        }

        [JsonProperty("mqmessage")]
        private string _mqmessage;
        /// <summary>
        /// mq消息
        /// </summary>
        public string MqMessage {
            get { return _mqmessage; }
            set {
                _mqmessage = value;
                this.OnPropertyChanged("MqMessage");
            }
        }

        [JsonProperty("status")]
        private string _status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get { return _status; }  set { _status = value; this.OnPropertyChanged("Status"); } }

        [JsonProperty("ts")]
        private string _ts;
        public string Ts {
            get { return _ts; }
            set {
                _ts = value;
                this.OnPropertyChanged("Ts");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the name through unchanged, so each setter's string must match its property name
        /// for bindings on that property to refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

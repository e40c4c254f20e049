/*
 * Invoice history record, stored in the Invoice_His table through Dapper.Contrib and exchanged as
 * JSON through Newtonsoft.Json. Every setter writes its backing field and then raises
 * PropertyChanged with the property name, so a bound view refreshes on each assignment. The Kprq
 * setter also parses a 14-character timestamp into kprqDateTime, which is kept out of both the
 * table and the JSON.
 */
using System;
using peldavik.windows.dzfp.Contract.Enums;
using Dapper.Contrib.Extensions;
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    [Serializable]
    [Table("Invoice_His")]
    public class InvoiceHis : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Dapper.Contrib treats a [Key] property as database-generated, so it is left out of
        /// inserts.
        /// </summary>
        [Dapper.Contrib.Extensions.Key]
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// The JsonProperty attribute sits on the private field, so Newtonsoft.Json writes the
        /// lower-case key straight into the field, skipping the setter and its change event.
        /// </summary>
        [JsonProperty("fpqqlsh")]
        private string _fpqqlsh;
        public string Fpqqlsh {
            get { return _fpqqlsh; }
            set {
                _fpqqlsh = value;
                this.OnPropertyChanged("Fpqqlsh");
            }
        }

        [JsonProperty("fpdm")]
        private string _fpdm;
        public string Fpdm {
            get { return _fpdm; }
            set {
                _fpdm = value;
                this.OnPropertyChanged("Fpdm");
            }
        }

        [JsonProperty("fphm")]
        private string _fphm;
        public string Fphm {
            get { return _fphm; }
            set {
                _fphm = value;
                this.OnPropertyChanged("Fphm");
            }
        }

        [JsonIgnore()]
        private DateTime _kprqDateTime;
        /// <summary>
        /// [Computed] keeps this value out of Dapper.Contrib inserts and updates, and JsonIgnore
        /// keeps it out of JSON. It is filled by the Kprq setter or set directly.
        /// </summary>
        [Computed()]
        [JsonIgnore()]
        public DateTime kprqDateTime { get { return _kprqDateTime; } set { _kprqDateTime = value; this.OnPropertyChanged("kprqDateTime"); } }

        [JsonProperty("kprq")]
        private string _kprq;
        /// <summary>
        /// The text is stored and announced before any parsing, so subscribers see Kprq change
        /// before kprqDateTime. A null value, or one whose length is not 14, leaves kprqDateTime at
        /// whatever it held before.
        /// </summary>
        public string Kprq {
            get { return _kprq; }
            set {
                _kprq = value;
                this.OnPropertyChanged("Kprq");
                // 将日期字符串转换成datetime
                if (_kprq != null && _kprq.Length == 14) {
                    try {
                        // The 14 characters are read as fixed-width groups: the year from 4
                        // characters at offset 0, then month, day, hour, minute and second from 2
                        // characters each at offsets 4, 6, 8, 10 and 12.
                        var year = Int32.Parse(_kprq.Substring(0, 4));
                        var month = Int32.Parse(_kprq.Substring(4, 2));
                        var day = Int32.Parse(_kprq.Substring(6, 2));

                        var hour = Int32.Parse(_kprq.Substring(8, 2));
                        var min = Int32.Parse(_kprq.Substring(10, 2));
                        var second = Int32.Parse(_kprq.Substring(12, 2));

                        kprqDateTime = new DateTime(year, month, day, hour, min, second);

                    }
                    catch (Exception) {
                        // Non-digit text makes Int32.Parse throw, and parts out of range, such as
                        // month 13 or hour 25, make the DateTime constructor throw. Either way
                        // kprqDateTime becomes DateTime.MinValue and no exception reaches the
                        // caller.
                        kprqDateTime = default(DateTime);
                    }
                }
            }
        }

        [JsonProperty("fpjz")]
        private string _fpjz;
        public string Fpjz {
            get { return _fpjz; }
            set {
                _fpjz = value;
                this.OnPropertyChanged("Fpjz");
            }
        }

        [JsonProperty("fplx")]
        private string _fplx;

        /// <summary>
        /// 发票种类
        /// </summary>
        public string Fplx {
            get { return _fplx; }
            set {
                _fplx = value;
                this.OnPropertyChanged("Fplx");
            }
        }

        [JsonProperty("data")]
        private string _data;
        /// <summary>
        /// 开票数据
        /// </summary>
        public string Data {
            get { return _data; }
            set {
                _data = value;
                this.OnPropertyChanged("Data");
            }
        }

        [JsonProperty("status")]
        private string _status;
        /// <summary>
        /// 开票状态
        /// </summary>
        public string Status {
            get { return _status; }
            set {
                _status = value;
                this.OnPropertyChanged("Status");
            }
        }

        [JsonProperty("errorMsg")]
        private string _errorMsg;

        public string ErrorMsg {
            get { return _errorMsg; }
            set {
                _errorMsg = value;
                this.OnPropertyChanged("ErrorMsg");
            }
        }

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

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

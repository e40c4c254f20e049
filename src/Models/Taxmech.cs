/*
 * Tax device entry pairing a code with a numeric invoice type. DisplayName joins the code with the
 * type's name.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    public class Taxmech : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// JSON keys sit on the private fields, so deserialization fills them without raising
        /// PropertyChanged.
        /// </summary>
        [JsonProperty("invoicetype")]
        private int _invoicetype;
        [JsonProperty("mechcode")]
        private string _mechcode;

        public string Mechcode {
            get { return _mechcode; }
            set {
                _mechcode = value;
                OnPropertyChanged("Mechcode");
            }
        }

        public int Invoicetype {
            get { return _invoicetype; }
            set {
                _invoicetype = value;
                OnPropertyChanged("Invoicetype");
            }
        }

        /// <summary>
        /// Computed on each read; for example, Mechcode "M1" with Invoicetype 4 gives
        /// "M1(增值税专用发票)". No change event names DisplayName, so a view bound to it is not told when
        /// Mechcode or Invoicetype changes.
        /// </summary>
        public string DisplayName {
            get { return this.Mechcode + "(" + getTypeName(this.Invoicetype) + ")"; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Its own copy of the code table: it has a name for 5, and its name for 12 differs from
        /// the one in RemainLimitWarnInfoItem.
        /// </summary>
        private string getTypeName(int invoicetype)
        {
            switch (invoicetype)
            {
                case 1: return "增值税电子普通发票";
                case 2: return "增值税电子专用发票";
                case 3: return "增值税普通发票";
                case 4: return "增值税专用发票";
                case 5: return "机动车销售统一发票";
                case 8: return "增值税电子普通发票(成品油)";
                case 9: return "增值税卷式发票(成品油)";
                case 10: return "增值税普通发票(成品油)";
                case 11: return "增值税专用发票(成品油)";
                case 12: return "增值税卷式发票";
            }
            return "未知";

        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

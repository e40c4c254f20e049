/*
 * Settings for tax-device invoicing: taxpayer and device identifiers, input and output folders for
 * electronic, paper and special invoices, printer names and print offsets per invoice kind,
 * passwords, volume info and a service path. Each settable value raises PropertyChanged after
 * being stored, so a settings view can bind to it directly. CheckValid returns a text of the
 * problems it finds. CopyAttributeTo and IsValueChange walk every public property by reflection,
 * so an edit can be made on a copy, compared with the original and copied back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using peldavik.windows.dzfp.Contract.Enums;

namespace peldavik.windows.dzfp.Contract.Models
{
    [Serializable]
    public class InvoiceSetting : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Sets only the two electronic-invoice folder fields to null, through the fields, so no
        /// event fires. Every other field keeps its default, and SoftFoldersHis starts as an empty
        /// dictionary from its initializer.
        /// </summary>
        public InvoiceSetting()
        {
            _inputFolder = null;
            _outputFolder = null;
        }

        private string _billstationCode;
        /// <summary>
        /// 基站编码
        /// </summary>
        public string BillstationCode {
            get { return _billstationCode; }
            set {
                _billstationCode = value;
                this.OnPropertyChanged("BillstationCode");
            }
        }

        private string _billstationName;
        public string BillstationName {
            get { return _billstationName; }
            set {
                _billstationName = value;
                this.OnPropertyChanged("BillstationName");
            }
        }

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

        private string _nsrsbh;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string Nsrsbh {
            get { return _nsrsbh; }
            set {
                _nsrsbh = value;
                this.OnPropertyChanged("Nsrsbh");

            }
        }

        private string _equipmentCode;
        /// <summary>
        /// 税控设备编号
        /// </summary>
        public string EquipmentCode {
            get { return _equipmentCode; }
            set {
                _equipmentCode = value;
                this.OnPropertyChanged("EquipmentCode");
            }
        }

        private string _skpbh;
        /// <summary>
        /// 税控盘编号
        /// </summary>
        public string Skpbh {
            get { return _skpbh; }
            set {
                _skpbh = value;
                this.OnPropertyChanged("Skpbh");
            }
        }

        private string _inputFolder;
        /// <summary>
        /// 开票机输入文件夹
        /// </summary>
        public string InputFolder {
            get { return _inputFolder; }
            set {
                _inputFolder = value;
                this.OnPropertyChanged("InputFolder");
            }
        }

        private string _outputFolder;
        /// <summary>
        /// 开票机输出文件夹
        /// </summary>
        public string OutputFolder {
            get { return _outputFolder; }
            set {
                _outputFolder = value;
                this.OnPropertyChanged("OutputFolder");
            }
        }

        private string _paperInputFolder;
        /// <summary>
        /// 纸质发票开票机输入文件夹
        /// </summary>
        public string PaperInputFolder {
            get { return _paperInputFolder; }
            set {
                _paperInputFolder = value;
                this.OnPropertyChanged("PaperInputFolder");
            }
        }

        private string _paperOutputFolder;
        /// <summary>
        /// 纸质发票开票机输出文件夹
        /// </summary>
        public string PaperOutputFolder {
            get { return _paperOutputFolder; }
            set {
                _paperOutputFolder = value;
                this.OnPropertyChanged("PaperOutputFolder");
            }
        }

        private string _softFolder;
        /// <summary>
        /// 税控软件目录
        /// </summary>
        public string SoftFolder {
            get { return _softFolder; }
            set {
                _softFolder = value;
                this.OnPropertyChanged("SoftFolder");
            }
        }

        /// <summary>
        /// Unlike the string fields, this one starts non-null, so callers can add entries without a
        /// null check until null is assigned through the setter. Changing the dictionary's contents
        /// raises no PropertyChanged; only replacing the whole dictionary does.
        /// </summary>
        private Dictionary<string, string> _SoftFoldersHis = new Dictionary<string, string>();
        /// <summary>
        /// 税控服务目录
        /// </summary>
        public Dictionary<string, string> SoftFoldersHis {
            get { return _SoftFoldersHis; }
            set {
                _SoftFoldersHis = value;
                this.OnPropertyChanged("SoftFoldersHis");
            }
        }

        private string _differentInputFolder;
        /// <summary>
        /// 专票开票机输入文件夹
        /// </summary>
        public string DifferentInputFolder {
            get { return _differentInputFolder; }
            set {
                _differentInputFolder = value;
                this.OnPropertyChanged("DifferentInputFolder");
            }
        }
        private string _differentOutputFolder;
        /// <summary>
        /// 专票开票机输出文件夹
        /// </summary>
        public string DifferentOutputFolder {
            get { return _differentOutputFolder; }
            set {
                _differentOutputFolder = value;
                this.OnPropertyChanged("DifferentOutputFolder");
            }
        }

        private string _caPassword;
        /// <summary>
        /// ca证书密码
        /// </summary>
        public string CaPassword {
            get { return _caPassword; }
            set {
                _caPassword = value;
                this.OnPropertyChanged("CaPassword");
            }
        }

        /// <summary>
        /// The property name is lower-case; it is sent as-is in PropertyChanged and is the name the
        /// reflection helpers below match on.
        /// </summary>
        private string _password;
        /// <summary>
        /// 开票员密码（报税盘开票使用）
        /// </summary>
        public string password {
            get { return _password; }
            set {
                _password = value;
                this.OnPropertyChanged("password");
            }
        }

        private string _PrinterName;
        /// <summary>
        ///  打印机名称
        /// </summary>
        public string PrinterName {
            get { return _PrinterName; }
            set {
                _PrinterName = value;
                this.OnPropertyChanged("PrinterName");
            }
        }

        private string _PrinterNameZP;
        /// <summary>
        ///  打印机名称
        /// </summary>
        public string PrinterNameZP {
            get { return _PrinterNameZP; }
            set {
                _PrinterNameZP = value;
                this.OnPropertyChanged("PrinterNameZP");
            }
        }

        private string _PrinterNameJDC;
        /// <summary>
        ///  打印机名称
        /// </summary>
        public string PrinterNameJDC {
            get { return _PrinterNameJDC; }
            set {
                _PrinterNameJDC = value;
                this.OnPropertyChanged("PrinterNameJDC");
            }
        }

        private string _PrinterNameJP;
        /// <summary>
        ///  打印机名称
        /// </summary>
        public string PrinterNameJP {
            get { return _PrinterNameJP; }
            set {
                _PrinterNameJP = value;
                this.OnPropertyChanged("PrinterNameJP");
            }
        }

        private bool _bPrint;
        /// <summary>
        /// 是否打印全票面。true、打印全票面，false、按配置文件偏移打印
        /// </summary>
        public bool bPrint {
            get { return _bPrint; }
            set {
                _bPrint = value;
                this.OnPropertyChanged("bPrint");
            }
        }


        private bool _bVertical;
        /// <summary>
        /// 全票面打印，相对于纸张的位置，true 纵向打印，false横向打印
        /// </summary>
        public bool bVertical {
            get { return _bVertical; }
            set {
                _bVertical = value;
                this.OnPropertyChanged("bVertical");
            }
        }

        /// <summary>
        /// Margins are kept as strings, so any arithmetic on them needs a parse first, and an empty
        /// or non-numeric value reaches that parse unchanged.
        /// </summary>
        private string _lMargin;
        /// <summary>
        /// 发票起始列偏移，毫米单位
        /// </summary>
        public string LMargin {
            get { return _lMargin; }
            set {
                _lMargin = value;
                this.OnPropertyChanged("LMargin");
            }
        }

        private string _tMargin;
        /// <summary>
        /// 发票起始行偏移，毫米单位
        /// </summary>
        public string TMargin {
            get { return _tMargin; }
            set {
                _tMargin = value;
                this.OnPropertyChanged("TMargin");
            }
        }

        private string _lMarginZP;
        /// <summary>
        /// 增值税专票发票起始列偏移，毫米单位
        /// </summary>
        public string LMarginZP {
            get { return _lMarginZP; }
            set {
                _lMarginZP = value;
                this.OnPropertyChanged("LMarginZP");
            }
        }

        private string _tMarginZP;
        /// <summary>
        /// 增值税专票发票起始行偏移，毫米单位
        /// </summary>
        public string TMarginZP {
            get { return _tMarginZP; }
            set {
                _tMarginZP = value;
                this.OnPropertyChanged("TMarginZP");
            }
        }

        private string _tMarginJDC;
        /// <summary>
        /// 机动车发票起始行偏移，毫米单位
        /// </summary>
        public string TMarginJDC {
            get { return _tMarginJDC; }
            set {
                _tMarginJDC = value;
                this.OnPropertyChanged("TMarginJDC");
            }
        }

        private string _lMarginJDC;
        /// <summary>
        /// 机动车发票起始列偏移，毫米单位
        /// </summary>
        public string LMarginJDC {
            get { return _lMarginJDC; }
            set {
                _lMarginJDC = value;
                this.OnPropertyChanged("LMarginJDC");
            }
        }

        // 开票人
        private string _czy;
        public string Czy {
            get { return _czy; }
            set {
                _czy = value;
                this.OnPropertyChanged("Czy");
            }
        }

        private bool _bZDYT;
        /// <summary>
        /// 纳税人是否已经将发票的打印内容布局，true已经布局，false未布局
        /// </summary>
        public bool bZDYT {
            get { return _bZDYT; }
            set {
                _bZDYT = value;
                this.OnPropertyChanged("bZDYT");
            }
        }

        private bool _bRZ;
        /// <summary>
        /// 是否开启准备就绪
        /// </summary>
        public bool bRZ {
            get { return _bRZ; }
            set {
                _bRZ = value;
                this.OnPropertyChanged("bRZ");
            }
        }

        /// <summary>
        /// Plain auto-properties: assigning jpVolumeInfo or ptVolumeInfo raises no PropertyChanged,
        /// unlike the other settings.
        /// </summary>
        public FPVolumeInfo jpVolumeInfo { get; set; }

        public FPVolumeInfo ptVolumeInfo { get; set; }

        private string _servicePath;
        /// <summary>
        /// 在线开票服务地址
        /// </summary>
        public string ServicePath {
            get { return _servicePath; }
            set {
                _servicePath = value;
                this.OnPropertyChanged("ServicePath");
            }
        }

        private bool _bBW;
        /// <summary>
        /// 比伟
        /// </summary>
        public bool bBW {
            get { return _bBW; }
            set {
                _bBW = value;
                this.OnPropertyChanged("bBW");
            }
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, and appends each message with
        /// its own trailing separator; an empty result means all checks passed. Only EquipmentCode,
        /// Nsrsbh and Skpbh are required, while SoftFolder is checked only when set. Example:
        /// EquipmentCode set, Nsrsbh and Skpbh empty, and SoftFolder naming a missing directory
        /// gives three messages, for Nsrsbh, Skpbh and the software folder, in that order.
        /// </summary>
        public string CheckValid()
        {
            StringBuilder errors = new StringBuilder();
            // IsNullOrEmpty lets a value made only of spaces pass as present.
            if (string.IsNullOrEmpty(this.EquipmentCode))
            {
                errors.Append("税控设备编号不能为空；");
            }
            if (string.IsNullOrEmpty(this.Nsrsbh))
            {
                errors.Append("纳税人识别号为空；");
            }
            if (string.IsNullOrEmpty(this.Skpbh))
            {
                errors.Append("税控盘编号（航信盘或百望盘）为空；");
            }
            checkFolderValid(errors, this.SoftFolder, "税控软件目录;");
            return errors.ToString();
        }

        /// <summary>
        /// Adds the error only when a folder is given and Directory.Exists reports it missing, so a
        /// null or empty folder adds nothing. Directory.Exists also returns false for a path that
        /// names a file or cannot be accessed, so those count as missing too.
        /// </summary>
        private void checkFolderValid(System.Text.StringBuilder builder, string folder, string error)
        {
            if (!string.IsNullOrEmpty(folder))
            {
                if (!Directory.Exists(folder))
                {
                    builder.Append(error);
                }
            }
        }

        /// <summary>
        /// 复制到其他的设置
        /// </summary>
        /// <param name="toSetting"></param>
        public void CopyAttributeTo(InvoiceSetting toSetting)
        {
            // Copies every public property of this instance onto toSetting through its public
            // setter, so toSetting raises PropertyChanged for each notifying property even when
            // the value is the same. SoftFoldersHis is passed as a reference, so afterwards both
            // settings hold the same dictionary, and adding an entry through one shows up in the
            // other.
            foreach (var p in this.GetType().GetProperties())
            {
                // Looking the property up by name works because toSetting is also an
                // InvoiceSetting. Every property shown has a public setter; a property without one
                // would make GetSetMethod return null and this call throw.
                toSetting.GetType().GetProperty(p.Name).GetSetMethod().Invoke(toSetting, new object[] { p.GetGetMethod().Invoke(this, null) });
            }
        }
        /// <summary>
        /// 比较是否有值发生变化
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsValueChange(InvoiceSetting other)
        {
            // Returns true at the first public property whose values differ and false when none
            // do, so it tells whether anything changed, not what changed. Values that are both
            // null, or equal by Equals, count as unchanged. Bools compare by value after boxing
            // and strings by content, so null against an empty string still counts as a change.
            foreach (var p in this.GetType().GetProperties())
            {
                var otherProperty = other.GetType().GetProperty(p.Name);
                object value = p.GetGetMethod().Invoke(this, null);
                object otherValue = otherProperty.GetGetMethod().Invoke(other, null);

                if (value == null && otherValue == null)
                {
                    continue;
                }

                if (value != null && otherValue != null)
                {
                    if (value.Equals(otherValue))
                    {
                        continue;
                    }
                }

                // List and dictionary values are skipped whenever either side holds one, even when
                // the other side is null, so SoftFoldersHis never makes this method return true.
                if (value != null && value.GetType() == typeof(List<string>))
                {
                    continue;
                }
                if (otherValue != null && otherValue.GetType() == typeof(List<string>))
                {
                    continue;
                }
                
                if (value != null && value.GetType() == typeof(Dictionary<string, string>))
                {
                    continue;
                }
                if (otherValue != null && otherValue.GetType() == typeof(Dictionary<string, string>))
                {
                    continue;
                }

                // Reached only for a differing value that is neither a List<string> nor a
                // Dictionary<string, string>. For example, PrinterName "A" against "B" stops the
                // loop here with true.
                return true;
            }
            return false;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the given name unchanged; each setter passes its own property name, including
        /// lower-case ones such as bPrint and password.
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

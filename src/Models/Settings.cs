/*
 * Connection and startup options for the invoice service, each raising PropertyChanged when
 * assigned. NeedSave tells whether host and port are both filled in. Default builds an instance
 * with a preset service host, port and update root.
 */
using System;

namespace peldavik.windows.dzfp.Contract.Models
{
    /// <summary>
    /// 发票服务设置
    /// </summary>
    public class Settings : System.ComponentModel.INotifyPropertyChanged
    {
        private string _ipAddress;
        private string _port;
        private string _updateUrl;

        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddress {
            get { return _ipAddress; }
            set {
                _ipAddress = value;
                this.OnPropertyChanged("IpAddress");
            }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        public string Port {
            get { return _port; }
            set {
                _port = value;
                this.OnPropertyChanged("Port");
            }
        }

        /// <summary>
        /// 版本在线升级根路径
        /// </summary>
        public string UpdateUrl {
            get { return _updateUrl; }
            set {
                _updateUrl = value;
                this.OnPropertyChanged("UpdateUrl");
            }
        }
        private bool _startUpOnAppSystemStart;
        /// <summary>
        ///系统启动时自动启动客户端（注册开机启动）
        /// </summary>
        public bool StartUpOnAppSystemStart {
            get { return _startUpOnAppSystemStart; }
            set {
                _startUpOnAppSystemStart = value;
                this.OnPropertyChanged("StartUpOnAppSystemStart");
            }
        }
        private bool _startServiceOnLogin;
        /// <summary>
        /// 用户登录后自动启动服务
        /// </summary>
        public bool StartServiceOnLogin {
            get { return _startServiceOnLogin; }
            set {
                _startServiceOnLogin = value;
                this.OnPropertyChanged("StartServiceOnLogin");
            }
        }

        private bool _loginOnAppStart;
        /// <summary>
        /// 客户端启动后登录(开机启动不会)
        /// </summary>
        public bool LoginOnAppStart {
            get { return _loginOnAppStart; }
            set {
                _loginOnAppStart = value;
                this.OnPropertyChanged("LoginOnAppStart");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can react to each change. The null-conditional call does nothing
        /// when there are no subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True only when both IpAddress and Port hold some non-whitespace text. For example,
        /// IpAddress "host" with Port " " gives false, because the trimmed port has length 0.
        /// </summary>
        public bool NeedSave()
        {
            return _ipAddress!=null && _ipAddress.Trim().Length > 0 && _port!=null && _port.Trim().Length > 0;
        }

        /// <summary>
        /// Returns a new instance on each call, so a caller can change it without affecting later
        /// defaults.
        /// </summary>
        public static Settings Default()
        {
            // The object initializer goes through the setters, so PropertyChanged fires three
            // times, though no handler can be attached yet. The three startup flags stay false.
            return new Settings()
            {
                IpAddress = "invoice-cloud.example",
                Port = "443",
                UpdateUrl = "http://updates.example:9082/Releases/cpy/"
            };
        }
    }
}

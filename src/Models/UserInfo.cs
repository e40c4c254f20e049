/*
 * Login form state: user code, password and two remember flags, each raising PropertyChanged when
 * set so form fields can bind to them.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    public class UserInfo : System.ComponentModel.INotifyPropertyChanged
    {
        private string _password;
        private bool _rememberPassword;
        private bool _rememberusercode;
        private string _usercode;

        public string Usercode {
            get { return _usercode; }
            set {
                _usercode = value;
                OnPropertyChanged("Usercode");
            }
        }
        public bool RememberUserCode {
            get { return _rememberusercode; }
            set {
                _rememberusercode = value;
                OnPropertyChanged("RememberUserCode");
            }
        }
        public string Password {
            get { return _password; }
            set {
                _password = value;
                OnPropertyChanged("Password");
            }
        }
        /// <summary>
        /// RememberPassword and RememberUserCode are independent flags. Nothing here ties one to
        /// the other or clears Password when remembering is off.
        /// </summary>
        public bool RememberPassword {
            get { return _rememberPassword; }
            set {
                _rememberPassword = value;
                OnPropertyChanged("RememberPassword");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can hook every change. It does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

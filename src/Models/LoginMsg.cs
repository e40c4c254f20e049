/*
 * Login request body serialized by Newtonsoft.Json under the account, password, srcapp, usertype
 * and hasHashed keys, together with the numeric user-type codes.
 */
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    /// <summary>
    /// The fields are static but not readonly, so assigning Normal or Admin elsewhere changes the
    /// value every later reader sees.
    /// </summary>
    public class LoginUserType
    {
        /// <summary>
        /// NC
        /// </summary>
        public static int Normal = 2;

        /// <summary>
        /// 超管
        /// </summary>
        public static int Admin = 3;
    }

    /// <summary>
    /// 登录报文msg
    /// </summary>
    public class LoginMsg
    {
        private string _account;
        private string _password;
        private string _srcapp;
        private string _passwordIsHashed;
        /// <summary>
        /// A new message carries usertype 1, a value that neither LoginUserType field holds, until
        /// Usertype is set.
        /// </summary>
        private int _usertype = 1;
        public LoginMsg()
        {
            // Copies whatever IS_HASHED_TRUE holds at construction time, so hasHashed defaults to
            // it unless IsHashed is changed.
            _passwordIsHashed = LoginMsg.IS_HASHED_TRUE;
        }

        public static string IS_HASHED_TRUE = "Y";
        public static string IS_HASHED_FALSE = "N";

        [JsonProperty("account")]
        public string Account {
            get { return _account; }
            set { _account = value; }
        }

        [JsonProperty("password")]
        public string Password {
            get { return _password; }
            set { _password = value; }
        }

        [JsonProperty("srcapp")]
        public string Srcapp {
            get { return _srcapp; }
            set { _srcapp = value; }
        }

        [JsonProperty("usertype")]
        public int Usertype {
            get { return _usertype; }
            set { _usertype = value; }
        }

        [JsonProperty("hasHashed")]
        public string IsHashed {
            get {
                return _passwordIsHashed;
            }
            set {
                _passwordIsHashed = value;
            }
        }
    }
}

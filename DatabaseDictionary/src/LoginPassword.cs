namespace DatabaseDictionary
{
    /// <summary>
    /// 登录密码的保存规则：管理员、人员及客户端登录共用
    /// </summary>
    public class LoginPassword
    {
        /// <summary>
        /// 密码在 Manager_List / Person_List 中保存的形式
        /// </summary>
        /// <param name="Password">密码明文</param>
        public static string Encrypt(string Password)
        {
            return SynoRix.Security.Cryptograhpy.Encryption.Encrypt(Password, "<REMOTE_CONFIG_KEY>");
        }

        /// <summary>
        /// 输入的密码与保存的密码是否相符
        /// </summary>
        public static bool Check(string Password, string StoredPassword)
        {
            return Encrypt(Password) == StoredPassword;
        }
    }
}

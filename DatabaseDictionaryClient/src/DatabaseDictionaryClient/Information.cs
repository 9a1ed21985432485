using System;
using System.Windows.Forms;

namespace DatabaseDictionaryClient
{
	/// <summary>
	/// 软件的系统变量发布类
	/// </summary>
	public class Information
	{
        #region 变量
        /// <summary>
        /// 产品名称
        /// </summary>
        public static string ProductName = "数据库字典管理工具2006 查阅端";

        /// <summary>
        /// 产品版本
        /// </summary>
        public static string ProductVersion = "2.1.3";

        /// <summary>
        /// 是否注册
        /// </summary>
        public static bool IsRegistered = false;

        /// <summary>
        /// 注册单位名称
        /// </summary>
        public static string CompanyName = "未注册";

        /// <summary>
        /// 告警服务器编号
        /// </summary>
        public static int Server_Code = 0;

        /// <summary>
        /// 告警服务器名称
        /// </summary>
        public static string Server_Name = "";

        /// <summary>
        /// 告警服务器数据源
        /// </summary>
        public static string Server_DataSource = "";

        /// <summary>
        /// 告警服务器数据库名称
        /// </summary>
        public static string Server_Database = "";

        /// <summary>
        /// 告警服务器数据库连接用户名
        /// </summary>
        public static string Server_UserName = "";

        /// <summary>
        /// 告警服务器数据库连接密码
        /// </summary>
        public static string Server_UserPassword = "";

        /// <summary>
        /// 告警服务器数据库类型
        /// </summary>
        public static string Server_Version = "80";

        /// <summary>
        /// 软件当前目录
        /// </summary>
        public static string currentDirectory = @"c:\";

        /// <summary>
        /// 数据库文档存放目录
        /// </summary>
        public static string DirectionDocument = "";

        /// <summary>
        /// 数据库字典存放目录
        /// </summary>
        public static string DirectionDictionary = "";

        /// <summary>
        /// 在线用户
        /// </summary>
        public static string User_Name = "";

        /// <summary>
        /// 在线用户账户
        /// </summary>
        public static string User_Account = "";

        /// <summary>
        /// 在线用户密码
        /// </summary>
        public static string User_Password = "";

        /// <summary>
        /// 在线用户编号
        /// </summary>
        public static int User_Code = 0;

        /// <summary>
        /// 当前用户所属角色
        /// </summary>
        public static int User_RoleCode = 0;

        /// <summary>
        /// 在线用户登录时间
        /// </summary>
        public static DateTime User_LoginDateTime;

        /// <summary>
        /// 数据连接参数集合
        /// </summary>
        public static string[] arrProjectPermission;

        /// <summary>
        /// 当前数据字典连接数据库服务器
        /// </summary>
        public static string Database_DataSource = "";

        /// <summary>
        /// 当前数据字典连接数据库服务器用户
        /// </summary>
        public static string Database_Username = "";

        /// <summary>
        /// 当前数据字典连接数据库服务器密码
        /// </summary>
        public static string Database_Password = "";

        /// <summary>
        /// 当前数据字典连接数据库
        /// </summary>
        public static string Database_DatabaseName = "";
        #endregion
	}
}

/*
 * Operator account queries on tUser for login, lookup and password change. Checks return 1 or 0,
 * and the update returns 1 when a row changed.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// AboutLogin: 操作员登录。
	/// </summary>
	public class AboutLogin
	{
		//有效操作员的用户名与密码相符返回 1
		public int UsernameCount(string name, string pass)
		{
			return DbHelper.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0 AND tPassword=@p1 AND nIsValid=1", name, pass);
		}

		public DataSet UsernameDet(string name, string table)
		{
			// Returns only the id, name and power columns.
			return DbHelper.Fill(table, "SELECT nId, tUserName, nUserPower FROM tUser WHERE tUserName=@p0", name);
		}

		public int MessageExists(string name)
		{
			// Unlike UsernameCount, this ignores the password and nIsValid.
			return DbHelper.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0", name);
		}

		public int EditPass(string name, string pass)
		{
			// Stores pass exactly as given, so callers hash it first.
			return DbHelper.Execute("UPDATE tUser SET tPassword=@p1 WHERE tUserName=@p0", name, pass);
		}
	}
}

/*
 * Operator management over tUser: listing by validity, a name check before adding, insert, delete,
 * and loading and saving one operator by nId, each as a single DbHelper call.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// AboutUserN: 操作员（tUser）的增删改查。
	/// </summary>
	public class AboutUserN
	{
		public DataSet UserList(string table, string valid)
		{
			// Lists only operators whose nIsValid equals valid, lowest id first.
			return DbHelper.Fill(table, "SELECT * FROM tUser WHERE nIsValid=@p0 ORDER BY nId", valid);
		}

		public int AddUserExists(string name)
		{
			return DbHelper.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0", name);
		}

		public int AddUser(string name, string pass, string email, string mobile, int power, int valid)
		{
			// The password is stored as passed; callers decide its form.
			return DbHelper.Execute("INSERT INTO tUser (tUserName, tPassword, tUserEmail, tMobile, nUserPower, nIsValid) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", name, pass, email, mobile, power, valid);
		}

		public int DelUser(int id)
		{
			return DbHelper.Execute("DELETE FROM tUser WHERE nId=@p0", id);
		}

		public DataSet UserEdit(int id, string table)
		{
			return DbHelper.Fill(table, "SELECT * FROM tUser WHERE nId=@p0", id);
		}

		public int EditWebUser(string pass, string email, string mobile, int power, int id, int valid)
		{
			// Values bind by position, so id is @p4 and valid is @p5, which is why the SQL names
			// them out of column order. The password column is always overwritten.
			return DbHelper.Execute("UPDATE tUser SET tPassword=@p0, tUserEmail=@p1, tMobile=@p2, nUserPower=@p3, nIsValid=@p5 WHERE nId=@p4", pass, email, mobile, power, id, valid);
		}
	}
}

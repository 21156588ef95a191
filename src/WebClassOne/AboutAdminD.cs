/*
 * Administrator data access over Admin_Infor and Admin_Channel. Each method is one SQL statement
 * run through DbHelper: Fill calls return a DataSet under the caller's table name, and Execute or
 * Exists calls return 1 or 0.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// AboutAdminD: 管理员的增删改查。
	/// </summary>
	public class AboutAdminD
	{
		public DataSet AdminList(string table)
		{
			return DbHelper.Fill(table, "SELECT * FROM Admin_Infor ORDER BY nId");
		}

		public DataSet AdminChannelList(string table)
		{
			// Only child channels, those with a nonzero ChannelParent.
			return DbHelper.Fill(table, "SELECT ChannelTitle, ChannelCode FROM Admin_Channel WHERE ChannelParent<>0 ORDER BY ChannelId");
		}

		public int AddAdminExists(string name)
		{
			// 1 when the name is already taken, otherwise 0.
			return DbHelper.Exists("SELECT COUNT(*) FROM Admin_Infor WHERE tAdminName=@p0", name);
		}

		public int AddAdmin(string name, string md5, string email, int power, string channels)
		{
			return DbHelper.Execute("INSERT INTO Admin_Infor (tAdminName, tPassword, tEmail, nPower, tChannel) VALUES (@p0, @p1, @p2, @p3, @p4)", name, md5, email, power, channels);
		}

		//高级管理员（权限 2）的人数
		public int DelAdminCount(string table)
		{
			// Counts every administrator whose nPower is 2, whatever table is passed.
			return DbHelper.Count("SELECT COUNT(*) FROM Admin_Infor WHERE nPower=2");
		}

		public DataSet DelAdminDetail(int id, string table)
		{
			return DbHelper.Fill(table, "SELECT * FROM Admin_Infor WHERE nId=@p0", id);
		}

		public int DelAdmin(int id)
		{
			return DbHelper.Execute("DELETE FROM Admin_Infor WHERE nId=@p0", id);
		}

		public int SelectUsernameA(string name, string md5)
		{
			// Delegates to AboutManage, so both classes check a name and hash with the same query.
			return new AboutManage().SelectUsernameA(name, md5);
		}

		public int EditPass(string name, string md5)
		{
			// @p0 is the name and @p1 the hash, in argument order. Returns 0 when no administrator
			// has that name.
			return DbHelper.Execute("UPDATE Admin_Infor SET tPassword=@p1 WHERE tAdminName=@p0", name, md5);
		}
	}
}

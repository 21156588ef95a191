/*
 * Administrator sign-in and menu data. SelectUsernameA checks a name against a stored hash,
 * EditAdminLast records the latest login time and address, and AdminDet loads the full row. The
 * two channel methods split Admin_Channel into top-level rows and their children.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// AboutManage: 管理员登录与菜单。
	/// </summary>
	public class AboutManage
	{
		public int SelectUsernameA(string name, string md5)
		{
			return DbHelper.Exists("SELECT COUNT(*) FROM Admin_Infor WHERE tAdminName=@p0 AND tPassword=@p1", name, md5);
		}

		public int EditAdminLast(string name, string time, string ip)
		{
			// Matches by name; returns 0 if no administrator has it.
			return DbHelper.Execute("UPDATE Admin_Infor SET tLastLoginTime=@p1, tLastLoginIp=@p2 WHERE tAdminName=@p0", name, time, ip);
		}

		public DataSet AdminDet(string name, string table)
		{
			return DbHelper.Fill(table, "SELECT * FROM Admin_Infor WHERE tAdminName=@p0", name);
		}

		public DataSet ChannelRepeaterP(string table)
		{
			// ChannelParent 0 marks a top-level channel; ChannelRepeaterC below returns the rest.
			return DbHelper.Fill(table, "SELECT * FROM Admin_Channel WHERE ChannelParent=0 ORDER BY ChannelId");
		}

		public DataSet ChannelRepeaterC(string table)
		{
			return DbHelper.Fill(table, "SELECT * FROM Admin_Channel WHERE ChannelParent<>0 ORDER BY ChannelId");
		}
	}
}

/*
 * Shared SQLite access for the WebClassOne classes. Every call opens a fresh connection from the
 * WebDeliver connection string, binds its values as @p0, @p1 and onward, runs one statement, and
 * closes the connection before returning.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace WebClassOne
{
	/// <summary>
	/// DbHelper: 连接 web.config 中的 SQLite 数据库，参数依次为 @p0、@p1……
	/// </summary>
	internal class DbHelper
	{
		private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
		{
			SqliteCommand cmd = new SqliteCommand(sql, conn);
			// Values bind by position, so the SQL must name them from @p0 upward in argument
			// order. A value the SQL does not use is bound anyway.
			for (int i = 0; i < values.Length; i++)
			{
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			}
			return cmd;
		}

		private static SqliteConnection Open()
		{
			// A missing WebDeliver entry makes the indexer return null, and this line throws.
			SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["WebDeliver"].ConnectionString);
			conn.Open();
			return conn;
		}

		//查询结果填入以 table 命名的表
		public static DataSet Fill(string table, string sql, params object[] values)
		{
			DataSet ds = new DataSet();
			using (SqliteConnection conn = Open())
			{
				// The adapter copies every row into ds, so the DataSet stays usable after the
				// connection closes.
				new SqliteDataAdapter(Command(conn, sql, values)).Fill(ds, table);
			}
			return ds;
		}

		//执行修改，有记录受影响返回 1，否则 0
		public static int Execute(string sql, params object[] values)
		{
			using (SqliteConnection conn = Open())
			{
				// A statement that touches two or more rows also returns 1.
				return Command(conn, sql, values).ExecuteNonQuery() > 0 ? 1 : 0;
			}
		}

		//返回第一行第一列的整数
		public static int Count(string sql, params object[] values)
		{
			using (SqliteConnection conn = Open())
			{
				// Suits single-value queries such as COUNT(*).
				return System.Convert.ToInt32(Command(conn, sql, values).ExecuteScalar());
			}
		}

		//存在记录返回 1，否则 0
		public static int Exists(string sql, params object[] values)
		{
			return Count(sql, values) > 0 ? 1 : 0;
		}
	}
}

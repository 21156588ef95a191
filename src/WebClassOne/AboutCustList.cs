/*
 * Customer and delivery-record queries over tCustList and tDeList, all run through DbHelper with
 * positional @pN parameters. The three search methods share TypeWhere, which reads the type from
 * @p2, so each of them passes the type as its third value.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// AboutCustList: 客户（tCustList）与发货记录（tDeList）。
	/// </summary>
	public class AboutCustList
	{
		private const string TypeWhere = " AND (@p2='' OR @p2='全部' OR tType=@p2)";

		public DataSet CustList(string table, string tNo)
		{
			return DbHelper.Fill(table, "SELECT * FROM tCustList WHERE tNo=@p0", tNo);
		}

		//各项非空时按包含查询，类别“全部”或空为不限
		public DataSet CustListQuery(string table, string name, string address, string company, string type)
		{
			// Company is passed fourth and read as @p3 because the type must sit at @p2 for
			// TypeWhere. SQLite's instr returns 1 for an empty needle, so an empty box matches any
			// non-null column. A NULL column yields NULL and drops the row.
			return DbHelper.Fill(table, "SELECT * FROM tCustList WHERE instr(tName, @p0)>0 AND instr(tAddress, @p1)>0 AND instr(tCompany, @p3)>0"
				+ TypeWhere + " ORDER BY tNo", name, address, type, company);
		}

		//邮编在区间内（含两端），按 sort 所指的列排序
		public DataSet CustListQuery2(string table, string postcodeFrom, string postcodeTo, string type, string sort)
		{
			// Only tAddress or tName can reach the ORDER BY text; any other sort value falls back
			// to tName. tNo breaks ties.
			string order = sort == "tAddress" ? "tAddress" : "tName";
			return DbHelper.Fill(table, "SELECT * FROM tCustList WHERE tPostCode BETWEEN @p0 AND @p1" + TypeWhere
				+ " ORDER BY " + order + ", tNo", postcodeFrom, postcodeTo, type);
		}

		//按邮编汇总客户数与数量
		public DataSet CustSum(string table, string postcodeFrom, string postcodeTo, string type)
		{
			// Example: postcode 330001 with quantities 2 and 5 yields nCount 2 and nQty 7.
			return DbHelper.Fill(table, "SELECT tPostCode, COUNT(*) AS nCount, SUM(iQty) AS nQty FROM tCustList WHERE tPostCode BETWEEN @p0 AND @p1"
				+ TypeWhere + " GROUP BY tPostCode ORDER BY tPostCode", postcodeFrom, postcodeTo, type);
		}

		public DataSet DeList(string table, string tNo)
		{
			// Records of one customer, in nId order.
			return DbHelper.Fill(table, "SELECT * FROM tDeList WHERE tNo=@p0 ORDER BY nId", tNo);
		}

		public int AddDeList(string tNo, string remark, string date, string user)
		{
			// Returns 1 when the row was inserted.
			return DbHelper.Execute("INSERT INTO tDeList (tNo, tRemark, dDate, tUser) VALUES (@p0, @p1, @p2, @p3)", tNo, remark, date, user);
		}

		public int AddCust(string tName, string tSpellName, string tTitle, string tCompany, string tSpellCompany, string tAddress, string tNote,
			string tPostcode, string iQty, string tType, string dDate, string dModifyDate, string user)
		{
			// The thirteen values map to @p0 through @p12 in the listed column order. Quantity and
			// dates arrive as strings.
			return DbHelper.Execute("INSERT INTO tCustList (tName, tSpellName, tTitle, tCompany, tSpellCompany, tAddress, tNote, tPostCode, iQty, tType, dDate, dModifyDate, tUser)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
				tName, tSpellName, tTitle, tCompany, tSpellCompany, tAddress, tNote, tPostcode, iQty, tType, dDate, dModifyDate, user);
		}

		public int UpdateCust(string tName, string tSpellName, string tTitle, string tCompany, string tSpellCompany, string tAddress, string tNote,
			string tPostcode, string iQty, string tType, string dDate, string dModifyDate, string user, string tNo)
		{
			// tNo comes last, as @p13, and selects the row; 0 means no customer has that number.
			return DbHelper.Execute("UPDATE tCustList SET tName=@p0, tSpellName=@p1, tTitle=@p2, tCompany=@p3, tSpellCompany=@p4, tAddress=@p5, tNote=@p6,"
				+ " tPostCode=@p7, iQty=@p8, tType=@p9, dDate=@p10, dModifyDate=@p11, tUser=@p12 WHERE tNo=@p13",
				tName, tSpellName, tTitle, tCompany, tSpellCompany, tAddress, tNote, tPostcode, iQty, tType, dDate, dModifyDate, user, tNo);
		}
	}
}

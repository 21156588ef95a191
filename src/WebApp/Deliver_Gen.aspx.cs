/*
 * Lets a signed-in front-end user search the customer list between two postcodes, filtered by one
 * of three type values and sorted by name or address. Ticked grid rows can then be turned into
 * outbound delivery records. ButtonOK_Click and DataGrid_Page rebuild the same filter from the
 * form and reload the tCustList table through CustListQuery2, since the DataSet field starts empty
 * on each request. ShowStats writes page number, page count and row count from that table.
 * btnConfirm_Click requires a remark, and Add_Selection calls AddDeList for each ticked row and
 * sums the results.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace WebDeliver.WebApp
{
	/// <summary>
	/// Deliver_Gen 的摘要说明。
	/// </summary>
	public class Deliver_Gen : System.Web.UI.Page
	{
		
		
		public AboutCustList CustList = new AboutCustList();
		/// <summary>
		/// Starts empty on each request. ShowStats reads its tCustList table, so a query must fill
		/// it before ShowStats runs.
		/// </summary>
		private DataSet dsCustList = new DataSet();
		public int nPage;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label Label5;
        protected WebDeliver.WebData.indexhead indexhead1;
        protected WebDeliver.WebData.userboardMenu userboardMenu1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.Label lblPostcode1;
        protected System.Web.UI.WebControls.TextBox txtPostcode1;
        protected System.Web.UI.WebControls.Label lblPostCode2;
        protected System.Web.UI.WebControls.TextBox txtPostcode2;
        protected System.Web.UI.WebControls.Label lblType;
        protected System.Web.UI.WebControls.RadioButton rdbType0;
        protected System.Web.UI.WebControls.RadioButton rdbType1;
        protected System.Web.UI.WebControls.RadioButton rdbType2;
        protected System.Web.UI.WebControls.Label lblSort;
        protected System.Web.UI.WebControls.RadioButton rdbSort1;
        protected System.Web.UI.WebControls.RadioButton rdbSort2;
        protected System.Web.UI.WebControls.Button btnOK;
        protected System.Web.UI.WebControls.DataGrid DataGrid;
        protected System.Web.UI.WebControls.Label lblCurrentIndex;
        protected System.Web.UI.WebControls.Label lblPageCount;
        protected System.Web.UI.WebControls.Label lblPageSize;
        protected System.Web.UI.WebControls.CheckBox chk1;
        protected System.Web.UI.WebControls.Label lblRemark;
        protected System.Web.UI.WebControls.TextBox txtRemark;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button btnConfirm;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected System.Web.UI.WebControls.Label lblPgb;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
		

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Front-end pages key the login on Session["jusername"], which the indexhead control
            // sets, not on the admin loginname.
            if (Session["jusername"] == null)
            {
                Response.Redirect("login.aspx");
            }
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            string Postcode1 = txtPostcode1.Text;
            string Postcode2 = txtPostcode2.Text;
            string Type = "";
            string Sort = "";
            // The type checks run in order, and a later match overwrites an earlier one. With none
            // checked, Type stays empty and is passed on unchanged.
            if (rdbType0.Checked == true)
            {
                Type = "全部";
            }
            if (rdbType1.Checked == true)
            {
                Type = "订阅";
            }
            if (rdbType2.Checked == true)
            {
                Type = "赠阅";
            }
            // Sort carries a column name, tName or tAddress, and stays empty if neither button is
            // checked.
            if (rdbSort1.Checked == true)
            {
                Sort = "tName";
            }
            if (rdbSort2.Checked == true)
            {
                Sort = "tAddress";
            }

                dsCustList = CustList.CustListQuery2("tCustList", Postcode1, Postcode2, Type, Sort);
                // Both branches bind the same table and call ShowStats, so an empty result still
                // renders an empty grid with zero records.
                if (dsCustList.Tables["tCustList"].Rows.Count == 0)
                {
                    DataGrid.DataSource = dsCustList.Tables["tCustList"];
                    DataGrid.DataBind();
                    ShowStats();
                }
                else
                {
                    DataGrid.DataSource = dsCustList.Tables["tCustList"];
                    DataGrid.DataBind();
                    ShowStats();
                }

        }

      

        public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
        {
            string Postcode1 = txtPostcode1.Text;
            string Postcode2 = txtPostcode2.Text;
            string Type = "";
            string Sort = "";
            if (rdbType0.Checked == true)
            {
                Type = "全部";
            }
            if (rdbType1.Checked == true)
            {
                Type = "订阅";
            }
            if (rdbType2.Checked == true)
            {
                Type = "赠阅";
            }
            if (rdbSort1.Checked == true)
            {
                Sort = "tName";
            }
            if (rdbSort2.Checked == true)
            {
                Sort = "tAddress";
            }

                // The new index is set before binding, so DataBind shows the requested page of the
                // freshly queried rows.
                DataGrid.CurrentPageIndex = e.NewPageIndex;
                dsCustList = CustList.CustListQuery2("tCustList", Postcode1, Postcode2, Type, Sort);

                DataGrid.DataSource = dsCustList.Tables["tCustList"];
                DataGrid.DataBind();
                ShowStats();

        }

        private void ShowStats()
        {
            // CurrentPageIndex is zero-based, so the first page displays as 1. PageCount comes
            // from the grid after binding; for example, 45 rows at a page size of 20 give 3 pages.
            nPage = DataGrid.CurrentPageIndex + 1;
            lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
            lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
            // The record total counts every row of the query, not only the rows on the current
            // page.
            lblPageSize.Text = "总记录数：<b>" + dsCustList.Tables["tCustList"].Rows.Count.ToString() + "</b>";
        }

        //生成出库单
        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // count sums the AddDeList results across ticked rows and decides the message. Qty is
            // accumulated by reference in Add_Selection.
            int count = 0;
            int Qty = 0;//发货总数量
            string sRemarkA = txtRemark.Text;

            // An empty remark blocks generation and registers a browser alert instead. The remark
            // box is cleared in both cases.
            if (sRemarkA != "")
            {
                // DataGrid.Items holds only the rows of the page currently shown, so only ticks on
                // that page are processed.
                foreach (DataGridItem item in DataGrid.Items)
                {
                    //判断哪些被选中了，将相关数据添加到查询类
                    Add_Selection(item, sRemarkA, ref count, ref Qty);
                }

                // Any total above zero counts as success. For example, three ticked rows returning
                // 1, 0 and 1 give 2, and the success text is shown.
                lblMsg.Text = count > 0 ? "生成成功!" : "生成失败!";
            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "message", "<script language='javascript' defer>alert('备注不能为空！');</script>");
            }
            txtRemark.Text = "";
        }

        private void Add_Selection(DataGridItem item, string sRemarkA, ref int count, ref int Qty)
        {

            // Taken on each call, so rows handled in one click can carry timestamps that differ by
            // a second.
            string sDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The checkbox is found by its ID inside the row. A row without one returns null and
            // is skipped.
            System.Web.UI.WebControls.CheckBox chkSelection = (System.Web.UI.WebControls.CheckBox)item.FindControl("SelectCheckBox");
            if (chkSelection != null)
            {
                if (chkSelection.Checked == true)
                {

                    // Cell positions follow the grid's column order: cell 2 holds the customer
                    // number, and cell 6 a quantity that must be integer text or Convert.ToInt32
                    // throws.
                    string sCustNo = item.Cells[2].Text;



                    Qty = Qty + Convert.ToInt32(item.Cells[6].Text);
                    // Each ticked row is recorded with the shared remark, the timestamp and the
                    // signed-in user's session name.
                    int nResult = CustList.AddDeList(sCustNo, sRemarkA, sDate, Session["jusername"].ToString());


                    //计算有多少行生成成功
                    count += nResult;
                }
            }
        }

        protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

    }
}

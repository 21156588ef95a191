/*
 * Shows summary totals for customers between two postcodes and a chosen type, in a paged grid.
 * ButtonOK_Click and DataGrid_Page both read the form, call CustSum for the mySum table and bind
 * it. ShowStats then prints page and record counts from that table. Access requires the front-end
 * session value jusername.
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
	/// Deliver_Sum 的摘要说明。
	/// </summary>
	public class Deliver_Sum : System.Web.UI.Page
	{
		
		
		public AboutCustList CustList = new AboutCustList();
		/// <summary>
		/// Starts empty on each request, so each handler refills it before ShowStats reads mySum.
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
        protected System.Web.UI.WebControls.Button btnOK;
        protected System.Web.UI.WebControls.DataGrid DataGrid;
        protected System.Web.UI.WebControls.Label lblCurrentIndex;
        protected System.Web.UI.WebControls.Label lblPageCount;
        protected System.Web.UI.WebControls.Label lblPageSize;
        protected System.Web.UI.WebControls.CheckBox chk1;
		

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (Session["jusername"] == null)
            {
                Response.Redirect("login.aspx");
            }
        }



        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            string Postcode1 = txtPostcode1.Text;
            string Postcode2 = txtPostcode2.Text;
            string Type = "";
            // The last checked type wins. With none checked, an empty Type goes to CustSum.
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

            dsCustList = CustList.CustSum("mySum", Postcode1, Postcode2, Type);
            // Both branches do the same work, so an empty result still binds and shows zero
            // records.
            if (dsCustList.Tables["mySum"].Rows.Count == 0)
            {
                DataGrid.DataSource = dsCustList.Tables["mySum"];
                DataGrid.DataBind();
                ShowStats();
            }
            else
            {
                DataGrid.DataSource = dsCustList.Tables["mySum"];
                DataGrid.DataBind();
                ShowStats();
            }

        }

      

        public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
        {
            // Set before DataBind, so the bind renders the requested page of the reloaded summary.
            DataGrid.CurrentPageIndex = e.NewPageIndex;

            string Postcode1 = txtPostcode1.Text;
            string Postcode2 = txtPostcode2.Text;
            string Type = "";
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

            dsCustList = CustList.CustSum("mySum", Postcode1, Postcode2, Type);

            DataGrid.DataSource = dsCustList.Tables["mySum"];
            DataGrid.DataBind();
            ShowStats();

        }

        private void ShowStats()
        {
            // The zero-based index is shown one-based, so index 0 displays as 1.
            nPage = DataGrid.CurrentPageIndex + 1;
            lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
            lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
            // Counts every row of the summary table, not just those on the current page.
            lblPageSize.Text = "总记录数：<b>" + dsCustList.Tables["mySum"].Rows.Count.ToString() + "</b>";
        }

        protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

    }
}

/*
 * Customer search page for logged-in operators. A request without the session login name goes to
 * login.aspx. A first visit refills the search boxes from the last criteria kept in Session. The
 * OK button saves the new criteria back to Session, asks AboutCustList.CustListQuery for matching
 * rows and binds them to the grid. The Session keys tName, tAddress, tCompany and tType are shared
 * by the load and click handlers, so a search survives leaving and returning to the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace WebDeliver.WebApp
{
	/// <summary>
	/// Deliver_Query 的摘要说明。
	/// </summary>
	public class Deliver_Query : System.Web.UI.Page
	{
		/// <summary>
		/// Data access object the click handler queries; its shown code keeps no per-call state.
		/// </summary>
		public AboutCustList CustList = new AboutCustList();
		/// <summary>
		/// Replaced by each search; the grid reads only its tCustList table.
		/// </summary>
		private DataSet dsCustList = new DataSet();

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected WebDeliver.WebData.indexhead indexhead1;
        protected WebDeliver.WebData.userboardMenu userboardMenu1;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.TextBox txtAddress;
        protected System.Web.UI.WebControls.TextBox txtCompany;
        protected System.Web.UI.WebControls.RadioButton rdbType0;
        protected System.Web.UI.WebControls.RadioButton rdbType1;
        protected System.Web.UI.WebControls.RadioButton rdbType2;
        protected System.Web.UI.WebControls.Button btnOK;
        protected System.Web.UI.WebControls.DataGrid DataGrid;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (Session["jusername"] == null)
            {
                // Redirect ends the request here, so without a login neither the restore branch
                // nor a click handler runs.
                Response.Redirect("login.aspx");
            }
            else if (!IsPostBack)
            {
                //显示上次的查询条件
                txtName.Text = System.Convert.ToString(Session["tName"]);
                // Convert.ToString of a missing Session value gives an empty string, so a first
                // visit shows blank boxes.
                txtAddress.Text = System.Convert.ToString(Session["tAddress"]);
                txtCompany.Text = System.Convert.ToString(Session["tCompany"]);
                rdbType1.Checked = System.Convert.ToString(Session["tType"]) == "订阅";
                rdbType2.Checked = System.Convert.ToString(Session["tType"]) == "赠阅";
                // With no saved type, or with 全部, neither specific button is set, so the all-types
                // button is checked.
                rdbType0.Checked = !rdbType1.Checked && !rdbType2.Checked;
            }
        }

        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // 全部 is the value CustListQuery treats as no type filter. rdbType2 is tested last, so
            // it wins if both specific buttons were checked.
            string Type = "全部";
            if (rdbType1.Checked == true)
            {
                Type = "订阅";
            }
            if (rdbType2.Checked == true)
            {
                Type = "赠阅";
            }
            // Criteria are saved trimmed and before the query, so the next first visit restores
            // exactly what was searched.
            Session["tName"] = txtName.Text.Trim();
            Session["tAddress"] = txtAddress.Text.Trim();
            Session["tCompany"] = txtCompany.Text.Trim();
            Session["tType"] = Type;

            // The table name passed here must match the one read on the next line. An empty box
            // places no limit on its column.
            dsCustList = CustList.CustListQuery("tCustList", txtName.Text.Trim(), txtAddress.Text.Trim(), txtCompany.Text.Trim(), Type);
            DataGrid.DataSource = dsCustList.Tables["tCustList"];
            DataGrid.DataBind();
        }
	}
}

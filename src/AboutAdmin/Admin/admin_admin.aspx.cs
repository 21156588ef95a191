/*
 * Lists administrator accounts for signed-in administrators. Page_Load sends visitors without a
 * login name in session to the login page. It then reads the Admin_Infor table through AboutAdminD
 * and binds it to DataGridAdmin on every request, postbacks included.
 */
namespace WebDeliver.AboutAdmin.Admin
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		admin_admin 的摘要说明。
    /// </summary>
    public class admin_admin : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected DataGrid DataGridAdmin;
        protected HyperLink HyperLink1;

        public  WebClassOne.AboutAdminD recordlist = new WebClassOne.AboutAdminD();

        /// <summary>
        /// Maps the stored power code to display text: only "0" gives the ordinary-operator label,
        /// and any other value, null or empty included, gives the senior-operator label.
        /// </summary>
        public string GetPower(string power)
        {
            if (power == "0")
                return "普通操作员";
            else
                return "高级操作员";
        }
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if (Session["loginname"] != null)
            {
            }
            else
            {
                // Response.Redirect with one argument ends the response, so the listing below runs
                // only when the session holds a login name.
                Response.Redirect("../logine.aspx");
            }
            System.Data.DataSet dldb = recordlist.AdminList("Admin_Infor");
            DataGridAdmin.DataSource = dldb.Tables["Admin_Infor"];
            DataGridAdmin.DataBind();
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

        protected void DataGridAdmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
    }
}

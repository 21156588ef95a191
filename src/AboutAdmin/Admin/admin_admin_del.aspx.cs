/*
 * Deletes the administrator whose id arrives in the query string, as soon as the page loads.
 * Access needs a session login plus either power level 2 or the A01 code in the comma list held in
 * Session["adminchannel"]. Before deleting, it refuses when DelAdminCount returns 1 and the target
 * row has nPower 2. It reports the outcome in Label6.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;
namespace WebDeliver.AboutAdmin.Admin
{
	/// <summary>
	/// admin_admin_del 的摘要说明。
	/// </summary>
	public class admin_admin_del : System.Web.UI.Page
	{
		
		public AboutAdminD recordel = new AboutAdminD();
		public int DelResultCount;
		public int DelResult;
		public int DelPower;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Wrapping the channel list in commas makes IndexOf match whole codes only. For
            // example, "A010,A01" becomes ",A010,A01," and contains ",A01,", while "A010" alone
            // gives ",A010," and does not.
            if (Session["loginname"] != null)
            {
                //只有高级管理员或管理管理员列表（A01）的管理员才能删除管理员
                if (Session["adminpower"].ToString() != "2" && ("," + Session["adminchannel"] + ",").IndexOf(",A01,") < 0)
                    Response.Redirect("../logine.aspx");
            }
            else
            {
                Response.Redirect("../logine.aspx");
            }


            //判断删除的管理员是否时最后一个高级管理员
            DelResultCount = recordel.DelAdminCount("Admin_Infor");
            // The id goes through Convert.ToInt32, so a missing id becomes 0 and non-numeric text
            // throws.
            DataSet myDataSet = recordel.DelAdminDetail(System.Convert.ToInt32(Request.QueryString["id"]), "Admin_Infor");
            //删除最后一个高级管理员失败
            if (DelResultCount == 1 && myDataSet.Tables["Admin_Infor"].Select("nPower=2").Length == 1)
            {
                // Reached when DelAdminCount returns 1 and the selected row has nPower=2. DelAdmin
                // is not called in that case.
                Label6.Text = "删除失败!不能删除最后一个高级管理员!";
            }
            else//删除
            {
                

                DelResult = recordel.DelAdmin(System.Convert.ToInt32(Request.QueryString["id"]));
                // Only a result of 1 shows the success text. Any other value leaves without a
                // message for the list page admin_admin.aspx.
                if (DelResult == 1)
                {
                    Label6.Text = "删除成功!";
                }
                else
                {
                    Response.Redirect("admin_admin.aspx");
                }
            }
		}
        protected override void OnInit(EventArgs e)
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
	}
}

/*
 * Frame page for the administration area that holds the menu user control Menu1 and a set of fixed
 * links. Its only logic is the session check in Page_Load.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebDeliver.AboutAdmin
{
	/// <summary>
	/// menu 的摘要说明。
	/// </summary>
	public class menu : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.HyperLink hplMain;
        protected System.Web.UI.WebControls.HyperLink HyperLink6;
        /// <summary>
        /// Menu1 filters its channel rows by the loginname, adminpower and adminchannel session
        /// values, so it relies on this page's login check.
        /// </summary>
        protected WebDeliver.AboutAdminData.menu Menu1;
        protected System.Web.UI.WebControls.HyperLink hplPassEdit;
        protected System.Web.UI.WebControls.HyperLink hplUser;
        protected System.Web.UI.WebControls.HyperLink hplLogout;
        protected System.Web.UI.WebControls.HyperLink hplHome;
        protected System.Web.UI.WebControls.Label Label1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // With no loginname in session, the browser goes to logine.aspx in the same folder.
            // Response.Redirect ends the request by default, so nothing after it runs.
            if (Session["loginname"] != null)
            {

            }
            else
            {
                Response.Redirect("logine.aspx");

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

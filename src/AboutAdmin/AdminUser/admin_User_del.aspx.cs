/*
 * Deletes one website user, chosen by the id query string value, as soon as the page loads. Only a
 * signed-in administrator with power "2", or with A03 in the channel list, gets past Page_Load. A
 * result of 1 shows the success label, and anything else redirects to admin_Broadcast.aspx.
 */
namespace WebDeliver.AboutAdmin.AdminUser
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		admin_User_del 的摘要说明。
    /// </summary>
    public class admin_User_del : System.Web.UI.Page
    {
        public WebClassOne.AboutUserN recordel = new WebClassOne.AboutUserN();

        public int DelResultCount;
        public int DelResult;
        public int DelPower;

        protected HtmlForm Form1;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;
        protected HyperLink HyperLink1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Wrapping the channel list in commas makes the test match whole entries: "A01,A03"
            // becomes ",A01,A03," and contains ",A03,", while "A031" does not match.
            if (Session["loginname"] != null)
            {
                //只有高级管理员或管理操作员列表（A03）的管理员才能编辑、删除操作员
                if (Session["adminpower"].ToString() != "2" && ("," + Session["adminchannel"] + ",").IndexOf(",A03,") < 0)
                    Response.Redirect("../logine.aspx");
            }
            else
            {
                Response.Redirect("../logine.aspx");
            }
            // A missing id converts to 0 and a non-numeric one throws FormatException; the delete
            // also runs again on every postback of this page.
            DelResult = recordel.DelUser(Convert.ToInt32(Request.QueryString["id"]));
            if (DelResult == 1)
            {
                Label6.Text = "删除成功!";
            }
            else
            {
                Response.Redirect("admin_Broadcast.aspx");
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
}
}

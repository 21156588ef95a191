/*
 * Signs administrators in. Button1_Click first checks the typed verification code against the one
 * CheckImage put in session, then compares the MD5 of the password through
 * AboutManage.SelectUsernameA. On a match it records the login time and client address and loads
 * the Admin_Infor row. It then fills the session keys loginname, adminpower, adminchannel and
 * admincheck, which the admin pages read, before redirecting to mainboard.aspx.
 */
namespace WebDeliver.AboutAdminData
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;
    using WebClassOne;

    /// <summary>
    ///		login 的摘要说明。
    /// </summary>
    public class login : System.Web.UI.UserControl
    {
        public  string AdminLastLoginIpD;
        protected Label Label1;
        protected TextBox username;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox password;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox check;
        protected Button Button1;
        protected Label Label4;
        protected HyperLink HyperLink1;

        public AboutManage aboutlogin = new AboutManage();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // The comparison is exact and untrimmed, so "1234 " does not match "1234"; a missing
            // session code always fails.
            if (Session["CheckNum"] == null || check.Text != Session["CheckNum"].ToString())
            {
                Label4.Text = "验证码输入错误。请重新输入";
            }
            else
            {
                // Clearing the code here means a second attempt needs a freshly loaded image.
                Session["CheckNum"] = null;//验证码只用一次
                string md5 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
                // Only a result of exactly 1 signs in; any other value reloads login.aspx.
                int result = aboutlogin.SelectUsernameA(username.Text.Trim(), md5);
                if (result == 1)
                {
                    // When both HTTP_VIA and HTTP_X_FORWARDED_FOR are present, the forwarded-for
                    // header is recorded; otherwise REMOTE_ADDR is.
                    if (Request.ServerVariables["HTTP_VIA"] != null && Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                        AdminLastLoginIpD = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                    else
                        if (Request.ServerVariables["HTTP_VIA"] != null && Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                            AdminLastLoginIpD = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                        else
                            AdminLastLoginIpD = Request.ServerVariables["REMOTE_ADDR"];
                    aboutlogin.EditAdminLast(username.Text.Trim(), System.DateTime.Now.ToString(), AdminLastLoginIpD);
                    System.Data.DataSet adminInfo = aboutlogin.AdminDet(username.Text.Trim(), "Admin_Infor");
                    // Columns are read by position from the first row: 1 login name, 4 power, 5
                    // channel list, which the A03 checks treat as comma separated.
                    Session["loginname"] = adminInfo.Tables["Admin_Infor"].Rows[0][1].ToString();
                    Session["adminpower"] = adminInfo.Tables["Admin_Infor"].Rows[0][4].ToString();
                    Session["adminchannel"] = adminInfo.Tables["Admin_Infor"].Rows[0][5].ToString();
                    Session["admincheck"] = Session.SessionID;

                    // mainboard.aspx is resolved relative to the page hosting this control.
                    Response.Redirect("mainboard.aspx");
                }
                else
                    Response.Redirect("login.aspx");
            }
        }

        protected void username_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}

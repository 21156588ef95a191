/*
 * Header control that shows either a login form or, once Session["jusername"] is set, the
 * signed-in name. Button1_Click hashes the password, keeps the middle slice of the hash and checks
 * name and slice with UsernameCount. On exactly one match, it loads the user row, stores the name
 * in session and a power value in a cookie, then redirects to the query page.
 */
using System;
using System.Data;
using System.Web.Security;
using WebClassOne;

namespace WebDeliver.WebData
{
	/// <summary>
	/// indexhead 的摘要说明。
	/// </summary>
	public class indexhead : System.Web.UI.UserControl
	{
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.TextBox username;
        protected System.Web.UI.WebControls.TextBox password;
        protected System.Web.UI.WebControls.DropDownList CookieDate;
        protected System.Web.UI.WebControls.Button LoginHavier;
        protected System.Web.UI.WebControls.HyperLink HyperLink9;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label lusername;
        protected System.Web.UI.WebControls.Label lblBankName;
        protected System.Web.UI.WebControls.HyperLink HyperLink3;
        protected System.Web.UI.WebControls.HyperLink Hyperlink5;
        protected System.Web.UI.WebControls.HyperLink Hyperlink1;

        protected string pass1;
        protected string pass2;
        public AboutLogin login = new AboutLogin();

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // The two tables are exclusive: a signed-in user sees TABLE2 with the name, and
            // everyone else sees the TABLE1 login form.
            if (Session["jusername"] != null)
            {
                TABLE1.Visible = false;
                lusername.Text = Session["jusername"].ToString();
                login.MessageExists(Session["jusername"].ToString());
            }
            else
            {
                TABLE2.Visible = false;
            }

            if (!this.Page.IsPostBack)
            {
                // Pressing Enter in either box clicks the button by its client ID
                // Indexhead1_LoginHavier, so renaming the control instance or its button breaks
                // this script.
                username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
                password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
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

        //用户登录
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            pass1 = FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
            // Same slice as the operator creation page, characters 8 to 23 of the 32-character
            // hash, so the computed value is shaped like the stored one.
            pass2 = pass1.Substring(8, pass1.Length - 16);

            // Quotes in the name are doubled for this call only; UsernameDet below receives the
            // plain trimmed name.
            int nCount = login.UsernameCount(username.Text.Trim().Replace("'", "''"), pass2);
            if (nCount == 1)
            {
                DataSet dsUser = login.UsernameDet(username.Text.Trim(), "User_Infor");
                // Column 1 of the first row becomes the session name and column 2 the cookie
                // value, so the column order of User_Infor matters.
                Session["jusername"] = dsUser.Tables["User_Infor"].Rows[0][1].ToString();
                Response.Cookies["juserpower"].Value = dsUser.Tables["User_Infor"].Rows[0][2].ToString();

                // Redirect ends the request, so nothing after it runs on success.
                Response.Redirect("Deliver_Query.aspx");
            }
            else
            {
                Response.Redirect("logine.aspx");
            }
        }

        protected void username_TextChanged(object sender, System.EventArgs e)
        {
        }
	}
}

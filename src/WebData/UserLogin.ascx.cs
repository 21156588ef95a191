/*
 * Signs in website users. On the first request Page_Load wires the Enter key in both text boxes to
 * click the login button, and saves the last segment of the referring address in the lastlink
 * cookie. LoginHavier_Click hashes the password, checks it through AboutLogin.UsernameCount,
 * stores the user name from tUser in Session["jusername"] and redirects to Deliver_Query.aspx. A
 * failed check goes to logine.aspx.
 */
namespace WebDeliver.WebData
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;
    using System.Web.UI;
    using WebClassOne;

    /// <summary>
    ///		UserLogin 的摘要说明。
    /// </summary>
    public class UserLogin : System.Web.UI.UserControl
    {
        protected TextBox username;
        protected TextBox password;
        protected HyperLink HyperLink2;
        protected RadioButtonList CookieDate;
        protected Button LoginHavier;
        protected HtmlForm form1;

        public AboutLogin login = new AboutLogin();
        protected string pass1;
        protected string pass2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The script clicks the element with client id UserLogin1_LoginHavier, so it finds
                // the button only when this control is placed with the id UserLogin1.
                username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
                password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
                if (Request.UrlReferrer != null)
                {
                    string szreferrer = Request.UrlReferrer.ToString();
                    // Only the part after the last slash is kept: a referrer ending in
                    // app/Deliver_Query.aspx?id=5 stores Deliver_Query.aspx?id=5.
                    string[] szlinkref = szreferrer.Split('/');
                    Response.Cookies["lastlink"].Value = szlinkref[szlinkref.Length - 1];   //获取供返回的URL
                }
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

        protected void LoginHavier_Click(object sender, System.EventArgs e)
        {
            pass1 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
            // Keeps the middle 16 hex characters of the 32-character MD5 digest, the same form
            // admin_User_edit stores.
            pass2 = pass1.Substring(8, pass1.Length - 16);

            // Single quotes are doubled for the count query, so a'b becomes a''b; UsernameDet
            // below receives the name without this change.
            int result = login.UsernameCount(username.Text.Trim().Replace("'", "''"), pass2);
            if (result == 1)
            {
                //去用户权限判断
                int power = Convert.ToInt32(CookieDate.SelectedValue);
                // The selected value is parsed and then replaced with 0, so the else branch below
                // is the one that runs.
                power = 0;

                //以下是存储当前网站用户的信息
                    if (power != 0)
                    {
                        System.Data.DataSet userInfo = login.UsernameDet(username.Text.Trim(), "tUser");
                        Session["jusername"] = userInfo.Tables["tUser"].Rows[0][1].ToString();
                    }
                    else
                    {
                        System.Data.DataSet userInfo = login.UsernameDet(username.Text.Trim(), "tUser");
                        Session["jusername"] = userInfo.Tables["tUser"].Rows[0][1].ToString();
                    }
                    Response.Redirect("Deliver_Query.aspx");
            }
            else
            {
                Response.Redirect("logine.aspx");
            }

        }

        protected void CookieDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        protected void username_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}

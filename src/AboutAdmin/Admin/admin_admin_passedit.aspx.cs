/*
 * Lets a signed-in administrator change their own password. Page_Load only guards the session.
 * Button1_Click compares the new and confirmation entries, checks the old password by its MD5 hash
 * against the session's login name through AboutAdminD, and then stores the hash of the new one.
 * On success the form table TABLE1 is hidden and the message table TABLE2 shown; a failed check
 * writes a script alert that steps the browser back.
 */
namespace WebDeliver.AboutAdmin.Admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebClassOne;

    /// <summary>
    ///		admin_admin_passedit 的摘要说明。
    /// </summary>
    public class admin_admin_passedit : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected HtmlTable TABLE1;
        protected Label Label1;
        protected TextBox wordo;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox wordn;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox wordnr;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Button Button1;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;

        public  AboutAdminD channeltype = new AboutAdminD();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Session["loginname"] == null)
            {
                Response.Redirect("../logine.aspx");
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

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // Both entries are trimmed before comparing, so " abc" and "abc " count as equal; the
            // trimmed text is also what gets hashed.
            if (wordn.Text.Trim() != wordnr.Text.Trim())
            {
                Response.Write("<script>alert('确认密码与新密码不同，请重新输入!');history.back();</script>");
                // Response.End stops the page here, so nothing more is written after the alert
                // script.
                Response.End();
            }
            else
            {
                // The full 32-character uppercase hex MD5 digest is used here, not the
                // 16-character middle slice that the tUser pages store.
                string md5 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(wordo.Text.Trim(), "MD5");
                int result = channeltype.SelectUsernameA(Session["loginname"].ToString(), md5);

                if (result == 0)
                {
                    Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");
                    Response.End();
                }
                else
                {
                    string md52 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(wordn.Text.Trim(), "MD5");
                    // Only a result of exactly 1 counts as success; any other value sends the user
                    // to ../login.aspx.
                    int result2 = channeltype.EditPass(Session["loginname"].ToString(), md52);
                    if (result2 == 1)
                    {
                        TABLE1.Visible = false;
                        TABLE2.Visible = true;
                        Label6.Text = "密码修改成功，";
                    }
                    else
                    {
                        Response.Redirect("../login.aspx");
                    }
                }
            }
        }
    }
}

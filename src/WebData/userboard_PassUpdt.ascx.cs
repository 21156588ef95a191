/*
 * Operator password change control. The load handler sends visitors without a session login name
 * to login.aspx. The button handler checks that both new entries agree, confirms the old password
 * with AboutLogin.UsernameCount, then saves the new one with AboutLogin.EditPass. Old and new
 * passwords both pass through Pass16, so the check and the update see the same stored form.
 */
namespace WebDeliver.WebData
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebClassOne;

    /// <summary>
    ///		userboard_PassUpdt 的摘要说明。
    /// </summary>
    public class userboard_PassUpdt : System.Web.UI.UserControl
    {
        protected HtmlTable TABLE1;
        protected TextBox wordo;
        protected TextBox wordn;
        protected TextBox wordnr;
        protected Button Button1;
        protected HtmlTable TABLE2;
        protected Label Label6;

        public AboutLogin login = new AboutLogin();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Session["jusername"] == null)
            {
                Response.Redirect("login.aspx");
            }
        }

        //操作员的密码存 MD5 的中间 16 位
        private string Pass16(string pass)
        {
            // Returns the MD5 digest as 32 hexadecimal characters.
            string md5 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(pass, "MD5");
            // For a 32-character digest this is Substring(8, 16), the characters at positions 8 to
            // 23.
            return md5.Substring(8, md5.Length - 16);
        }

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // Checked first, so a mismatch costs no database call.
            if (wordn.Text.Trim() != wordnr.Text.Trim())
            {
                Response.Write("<script>alert('确认密码与新密码不同，请重新输入!');history.back();</script>");
                // Ends the request, so only the alert script is sent and the browser goes back.
                Response.End();
            }
            else if (login.UsernameCount(Session["jusername"].ToString(), Pass16(wordo.Text.Trim())) == 0)
            {
                // Reached when no row with nIsValid 1 matches the name and hashed old password, so
                // a disabled operator lands here too.
                Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");
                Response.End();
            }
            else if (login.EditPass(Session["jusername"].ToString(), Pass16(wordn.Text.Trim())) == 1)
            {
                // Swaps the form table for the message table.
                TABLE1.Visible = false;
                TABLE2.Visible = true;
                Label6.Text = "密码修改成功，";
            }
            else
            {
                // EditPass changed no row, for example because the name is no longer in tUser.
                Response.Redirect("login.aspx");
            }
        }
    }
}

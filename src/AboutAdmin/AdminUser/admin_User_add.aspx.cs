/*
 * Creates an operator account from a form once a session login exists; Page_Load only checks
 * Session["loginname"]. Button1_Click hides the entry table and rejects a name that AddUserExists
 * reports as present. It then derives a stored password from a slice of the MD5 hash and calls
 * AddUser with e-mail, mobile, power and validity flag. The slice is the same one the front-end
 * login control computes before calling UsernameCount.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;
using System.Web.Security;
namespace WebDeliver.AboutAdmin.AdminUser
{
	/// <summary>
	/// admin_User_add 的摘要说明。
	/// </summary>
	public class admin_User_add : System.Web.UI.Page
	{
		public AboutUserN UserAdd = new AboutUserN();
        public int AddResult;
        public int result;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox tUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox tPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox tUserEmail;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.TextBox tMobile;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.DropDownList nUserPower;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.RadioButtonList rblIsValid;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.CheckBoxList managelist;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Labelist;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (Session["loginname"] != null)
            {
               

            }
            else
            {
                Response.Redirect("../logine.aspx");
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
        //添加操作员
		protected void Button1_Click(object sender, System.EventArgs e)
		{
            TABLE1.Visible = false;
            TABLE2.Visible = true;

            // A result of 1 means the trimmed name exists. The alert goes back in history, and
            // Response.End ends the request before hashing or inserting.
            result = UserAdd.AddUserExists(tUserName.Text.Trim());
            if (result == 1)
            {
                Response.Write("<script>alert('此操作员姓名已经存在!');history.back();</script>");
                Response.End();
            }
            //对密码进行加密

            string strPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(tPassword.Text.Trim(), "MD5"); //密码加密结果

            // Keeps the middle 16 characters of the 32-character hex hash. Start index 8 and
            // length 32 − 16 = 16 give characters 8 through 23.
            string strPwd1 = strPwd.Substring(8, strPwd.Length - 16);//密码处理结果

            //进行相关数据表添加

            AddResult = UserAdd.AddUser(tUserName.Text.Trim(), strPwd1,tUserEmail.Text.Trim(),
                tMobile.Text.Trim(),System.Convert.ToInt32(nUserPower.SelectedValue.Trim()),System.Convert.ToInt32(rblIsValid.SelectedValue));

            // AddUser also receives Convert.ToInt32 of the power and validity selections, so both
            // lists need numeric values. Only a result of 1 is reported as success; anything else
            // redirects to ../login.aspx.
            if (AddResult == 1)
            {
                Label6.Text = "操作员添加成功，";
            }
            else
            {
                Response.Redirect("../login.aspx");
            }
		}
	}
}

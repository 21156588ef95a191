/*
 * Edits one website user's password, e-mail, mobile, power and validity flag, for the same
 * administrators allowed to delete users. On the first request Page_Load loads the tUser row for
 * the id query string and fills the form. It keeps the record id in eid and the stored password
 * value in eword, so both survive the postback. Button1_Click then builds the password value to
 * store and passes everything to EditWebUser.
 */
namespace WebDeliver.AboutAdmin.AdminUser
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		admin_User_edit 的摘要说明。
    /// </summary>
    public class admin_User_edit : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected HtmlTable TABLE1;
        protected Label Label1;
        protected Label tUserName;
        protected Label Label2;
        protected TextBox tPassword;
        protected Label Label7;
        protected Label Label3;
        protected TextBox tUserEmail;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label Label9;
        protected TextBox tMobile;
        protected RequiredFieldValidator Requiredfieldvalidator1;
        protected Label Label8;
        protected DropDownList nUserPower;
        protected Label Label10;
        protected RadioButtonList rblIsValid;
        protected Label Label5;
        protected CheckBoxList managelist;
        protected Button Button1;
        protected Label Labelist;
        protected Label eid;
        protected Label eword;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;
        protected HyperLink HyperLink1;

        public WebClassOne.AboutUserN recordedit = new WebClassOne.AboutUserN();

        protected void Page_Load(object sender, System.EventArgs e)
        {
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
            if (!IsPostBack)
            {
                // The record's columns are read by position: 0 id, 1 user name, 2 stored password,
                // 3 e-mail, 4 mobile, 6 power and 10 validity. An id with no matching row makes
                // Rows[0] throw.
                System.Data.DataSet ds = recordedit.UserEdit(Convert.ToInt32(Request.QueryString["id"]), "tUser");
                eid.Text = ds.Tables["tUser"].Rows[0][0].ToString();
                eword.Text = ds.Tables["tUser"].Rows[0][2].ToString();
                tUserName.Text = ds.Tables["tUser"].Rows[0][1].ToString();
                // The password box starts empty; leaving it empty on save keeps the stored value
                // held in eword.
                tPassword.Text = "";
                tUserEmail.Text = ds.Tables["tUser"].Rows[0][3].ToString();
                tMobile.Text = ds.Tables["tUser"].Rows[0][4].ToString();
                rblIsValid.SelectedValue = ds.Tables["tUser"].Rows[0][10].ToString();
                // Every option is compared, so if option values repeat, the last match wins; with
                // no match the list keeps its default selection.
                for (int i = 0; i <= nUserPower.Items.Count - 1; ++i)
                {
                    if (nUserPower.Items[i].Value == ds.Tables["tUser"].Rows[0][6].ToString()) nUserPower.SelectedIndex = i;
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

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // The tables are switched before saving, so a failed save redirects away instead of
            // showing the form again.
            TABLE1.Visible = false;
            TABLE2.Visible = true;
            string md5;
            string pass2;
            int result;
            if (tPassword.Text.Trim() == "")
            {
                pass2 = eword.Text.Trim();
            }
            else
            {
                md5 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(tPassword.Text.Trim(), "MD5");
                // Only the middle 16 hex characters of the 32-character digest are kept:
                // Substring(8, 32 - 16) takes characters 8 to 23, the same slice UserLogin
                // compares at sign-in.
                pass2 = md5.Substring(8, md5.Length - 16);
            }
            
            result = recordedit.EditWebUser(pass2, tUserEmail.Text.Trim(), tMobile.Text.Trim(), Convert.ToInt32(nUserPower.SelectedValue.Trim()), Convert.ToInt32(eid.Text.Trim()), Convert.ToInt32(rblIsValid.SelectedValue));
            if (result == 1)
            {
                Label6.Text = "操作员编辑成功，";
                // The link back points to this same record, so the administrator can edit it
                // again.
                HyperLink2.NavigateUrl = "admin_User_edit.aspx?id=" + eid.Text;
            }
            else
            {
                Response.Redirect("../login.aspx");
            }
        }
    }
}

/*
 * Lets a logged-in administrator create another administrator account with a hashed password, an
 * e-mail, a power level and a set of managed channels. Page_Load sends visitors with no loginname
 * session value to the login page. On the first request only, it fills the channel checklist from
 * the Admin_Channel table that AboutAdminD returns. Button1_Click swaps the form table for the
 * result table and joins the ticked channel codes into a comma list held in Labelist. It then
 * rejects a name that AddAdminExists reports as taken, hashes the password and passes everything
 * to AddAdmin.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;
using System.Web.Security;

namespace WebDeliver.AboutAdmin.Admin
{
    /// <summary>
    /// admin_admin_add 的摘要说明。
    /// </summary>
    public class admin_admin_add : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox count;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox word;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox email;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.DropDownList power;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.CheckBoxList managelist;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Labelist;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

        public int AddResult;
        public int result;
        /// <summary>
        /// One data-access object serves both Page_Load, which reads the channel list, and
        /// Button1_Click, which runs the existence check and the insert.
        /// </summary>
        public AboutAdminD channeltype = new AboutAdminD();

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (Session["loginname"] != null)
            {

            }
            else
            {
                Response.Redirect("../logine.aspx");

            }
            // Binding only on the first request keeps the user's ticks. Rebinding on postback
            // would rebuild the checklist items before Button1_Click reads their Selected state.
            if (!IsPostBack)
            {
                DataSet myDataSet = channeltype.AdminChannelList("Admin_Channel");

                managelist.DataSource = myDataSet.Tables["Admin_Channel"].DefaultView;
                // Items show ChannelTitle but carry ChannelCode as their value, so Button1_Click
                // collects codes, not titles.
                managelist.DataTextField = myDataSet.Tables["Admin_Channel"].Columns["ChannelTitle"].ToString();
                managelist.DataValueField = myDataSet.Tables["Admin_Channel"].Columns["ChannelCode"].ToString();
                managelist.DataBind();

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

        //相关管理栏目权限添加
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            TABLE1.Visible = false;
            TABLE2.Visible = true;

            // Appends each selected code followed by a comma. For example, ticks on A01 and B02
            // give "A01,B02," before trimming.
            for (int i = 0; i < managelist.Items.Count; i++)
            {
                if (managelist.Items[i].Selected)
                {
                    Labelist.Text += managelist.Items[i].Value + ",";
                }
            }
            // Drops the trailing comma, so the example becomes "A01,B02". With nothing ticked the
            // text stays empty and AddAdmin receives an empty channel list.
            if (Labelist.Text != "")//去掉最后的分隔符“，”
            {
                Labelist.Text = Labelist.Text.Substring(0, Labelist.Text.Length - 1);
            }
            else//对全不选情况的补救
            {
                Labelist.Text = "";
            }

            // A result of 1 means the trimmed name already exists. Response.End stops the request
            // there, so no hashing or insert happens, and the script sends the browser back to the
            // form.
            result = channeltype.AddAdminExists(count.Text.Trim());
            if (result == 1)
            {
                Response.Write("<script>alert('此用户名已经存在!');history.back();</script>");
                Response.End();
            }
            //对密码进行加密

            string strPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(word.Text.Trim(), "MD5"); //密码加密结果

            //进行相关数据表添加
            AddResult = channeltype.AddAdmin(count.Text.Trim(), strPwd,
                email.Text.Trim(), System.Convert.ToInt32(power.SelectedValue.Trim()), Labelist.Text.Trim());

            // Only 1 counts as success. The power selection is converted with Convert.ToInt32, so
            // it must be numeric text. Any other AddAdmin result sends the browser to
            // ../login.aspx instead of showing the message.
            if (AddResult == 1)
            {
                Label6.Text = "管理员添加成功，";
            }
            else
            {
                Response.Redirect("../login.aspx");
            }
        }
    }
}

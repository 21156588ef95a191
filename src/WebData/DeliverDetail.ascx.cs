/*
 * Adds or edits one customer delivery record, depending on the Value property that the hosting
 * page sets. "新增" means a new record, and any other value, null included, means editing the record
 * named by the id query string. Page_Load requires Session["jusername"], which UserLogin sets. On
 * the first request it either clears the form, or fills it from AboutCustList.CustList and shows
 * the customer's delivery rows in DataGrid1. btnOK_Click collects the trimmed fields and calls
 * AddCust or UpdateCust. The name and company boxes fill their spell fields from
 * AboutSpell.IndexCode, cut to ten characters.
 */
namespace WebDeliver.WebData
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebClassOne;

    /// <summary>
    ///		DeliverDetail 的摘要说明。
    /// </summary>
    public class DeliverDetail : System.Web.UI.UserControl
    {
        protected HtmlTable TABLE3;
        protected Label lblHead;
        protected TextBox txtName;
        protected Panel txtNameTip;
        protected RequiredFieldValidator rfvName;
        protected TextBox txtSpellName;
        protected Panel txtSpellNameTip;
        protected TextBox txtTitle;
        protected Panel txtTitleTip;
        protected TextBox txtCompany;
        protected Panel txtCompanyTip;
        protected TextBox txtSpellCompany;
        protected Panel txtSpellCompanyTip;
        protected TextBox txtAddress;
        protected Panel txtAddressTip;
        protected RequiredFieldValidator rfvAddress;
        protected TextBox txtNote;
        protected Panel txtNoteTip;
        protected TextBox txtPostcode;
        protected Panel txtPostcodeTip;
        protected TextBox txtQty;
        protected Panel txtQtyTip;
        protected RequiredFieldValidator rfvQty;
        protected RadioButton rdbType1;
        protected RadioButton rdbType2;
        protected Panel txtTypeTip;
        protected TextBox txtDate;
        protected Panel txtDateTip;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblMsg;
        protected Button btnOK;
        protected HyperLink HyperLink2;
        protected DataGrid DataGrid;
        protected DataGrid DataGrid1;

        /// <summary>
        /// Data access for the customer and delivery lists, shared by the load, save and name
        /// lookup handlers.
        /// </summary>
        public AboutCustList DeliverList = new AboutCustList();
        public AboutSpell Spell = new AboutSpell();
        private DataSet dsCustDetail = new DataSet();

        /// <summary>
        /// Backing field for Value. It must be set before Page_Load runs, because the heading, the
        /// initial form contents and the save path all read it.
        /// </summary>
        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The heading is set on every request, postbacks included, using the same mode test as
            // below.
            if (Value == "新增")
            {
                lblHead.Text = "客户资料新增";
            }
            else
            {
                lblHead.Text = "客户资料修改";
            }

            // The login check comes after the heading; the redirect ends the response, so no data
            // loads without a user.
            if (Session["jusername"] == null)
            {
                Response.Redirect("login.aspx");
            }
            else
            {
                if (!IsPostBack)
                {
                    if (Value == "新增")
                    {
                        txtName.Text = "";
                        txtSpellName.Text = "";
                        txtTitle.Text = "";
                        txtCompany.Text = "";
                        txtSpellCompany.Text = "";
                        txtAddress.Text = "";
                        txtNote.Text = "";
                        txtPostcode.Text = "";
                        // Quantity starts at "0" rather than empty, and the subscription type
                        // (rdbType1) is preselected.
                        txtQty.Text = "0";
                        txtDate.Text = "";

                        rdbType1.Checked = true;
                        rdbType2.Checked = false;

                        // In add mode the lookup grid DataGrid is shown, filled later by
                        // txtName_TextChanged, and the delivery history grid is hidden.
                        DataGrid.Visible = true;
                        DataGrid1.Visible = false;
                    }
                    else
                    {
                        // Only the first row of the default view is used; an id with no matching
                        // record makes DefaultView[0] throw.
                        DataSet ds = DeliverList.CustList("tCustList", System.Convert.ToString(Request.QueryString["id"]));
                        DataRowView rowView = ds.Tables["tCustList"].DefaultView[0];

                        txtName.Text = rowView.Row["tName"].ToString();
                        txtSpellName.Text = rowView.Row["tSpellName"].ToString();
                        txtTitle.Text = rowView.Row["tTitle"].ToString();
                        txtCompany.Text = rowView.Row["tCompany"].ToString();
                        txtSpellCompany.Text = rowView.Row["tSpellCompany"].ToString();
                        txtAddress.Text = rowView.Row["tAddress"].ToString();
                        txtNote.Text = rowView.Row["tNote"].ToString();
                        txtPostcode.Text = rowView.Row["tPostCode"].ToString();
                        txtQty.Text = rowView.Row["iQty"].ToString();
                        // dDate is shown as whatever text ToString gives the stored value, and
                        // that text is what a later save sends back.
                        txtDate.Text = rowView.Row["dDate"].ToString();

                        // Only the exact text "订阅" selects rdbType1; any other stored type, empty
                        // included, selects rdbType2.
                        if (rowView.Row["tType"].ToString() == "订阅")
                        {
                            rdbType1.Checked = true;
                        }
                        else
                        {
                            rdbType2.Checked = true;
                        }

                        // The same id loads the customer's delivery rows into DataGrid1, which
                        // replaces the lookup grid in edit mode.
                        DataSet ds1 = DeliverList.DeList("tDeList", System.Convert.ToString(Request.QueryString["id"]));
                        DataGrid1.DataSource = ds1.Tables["tDeList"];
                        DataGrid1.DataBind();

                        DataGrid.Visible = false;
                        DataGrid1.Visible = true;
                    }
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

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            // tno is used only by the update branch; in add mode the query string is ignored.
            string tno = System.Convert.ToString(Request.QueryString["id"]);
            string tName = txtName.Text.Trim();
            string tSpellName = txtSpellName.Text.Trim();
            string tTitle = txtTitle.Text.Trim();
            string tCompany = txtCompany.Text.Trim();
            string tSpellCompany = txtSpellCompany.Text.Trim();
            string tAddress = txtAddress.Text.Trim();
            string tNote = txtNote.Text.Trim();
            string tPostcode = txtPostcode.Text.Trim();
            string iQty = txtQty.Text.Trim();
            string tType;
            string dDate = txtDate.Text.Trim();
            // The modification time uses a 24-hour clock, so 2:05:09 in the afternoon becomes
            // 14:05:09 after the date part.
            string dModifyDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            int result;
            // rdbType1 maps to "订阅" and anything else to "赠阅", the same two values Page_Load reads
            // back.
            if (rdbType1.Checked == true)
            {
                tType = "订阅";
            }
            else
            {
                tType = "赠阅";
            }
            
            if (Value == "新增")
            {
                // Quantity and date are passed as trimmed text exactly as typed, and the signed-in
                // user name from session follows the modification time.
                result = DeliverList.AddCust(tName, tSpellName, tTitle, tCompany, tSpellCompany, tAddress, tNote, tPostcode, iQty, tType, dDate, dModifyDate, Session["jusername"].ToString());

                // Only a result of 1 counts as saved; either way the user leaves this page by
                // redirect.
                if (result == 1)
                {
                    lblMsg.Text = "保存成功!";
                    Response.Redirect("../WebApp/Deliver_Query.aspx");
                }
                else
                {
                    Response.Redirect("../login.aspx");
                }
            }
            else
            {
                result = DeliverList.UpdateCust(tName, tSpellName, tTitle, tCompany, tSpellCompany, tAddress, tNote, tPostcode, iQty, tType, dDate, dModifyDate, Session["jusername"].ToString(), tno);
                if (result == 1)
                {
                    lblMsg.Text = "保存成功!";
                    Response.Redirect("../WebApp/Deliver_Query.aspx");
                }
                else
                {
                    Response.Redirect("../login.aspx");
                }
            }
        }

        /// <summary>
        /// Cuts the spell code to at most ten characters: a 12-character code keeps its first 10,
        /// and shorter codes stay whole.
        /// </summary>
        protected void txtName_TextChanged(object sender, System.EventArgs e)
        {
            string spellCode = Spell.IndexCode(txtName.Text);
            if (spellCode.Length >= 10)
            {
                txtSpellName.Text = spellCode.Substring(0, 10);
            }
            else
            {
                txtSpellName.Text = spellCode;
            }

            // In add mode the typed name is also searched in tCustList and the matches are bound
            // to DataGrid, so existing customers with that name are visible before saving.
            if (Value == "新增")
            {
                System.Data.DataSet ds = DeliverList.CustListQuery("tCustList", txtName.Text, "", "", "全部");
                DataGrid.DataSource = ds.Tables["tCustList"];
                DataGrid.DataBind();
            }
        }

        /// <summary>
        /// Same ten-character cut as for the name, but with no lookup.
        /// </summary>
        protected void txtCompany_TextChanged(object sender, System.EventArgs e)
        {
            string spellCode = Spell.IndexCode(txtCompany.Text);
            if (spellCode.Length >= 10)
            {
                txtSpellCompany.Text = spellCode.Substring(0, 10);
            }
            else
            {
                txtSpellCompany.Text = spellCode;
            }
        }

        protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {

          
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        protected void txtQty_TextChanged(object sender, System.EventArgs e)
        {

        }


    }
}

/*
 * Builds the admin navigation as a parent Repeater of channels, with getChannelDataSource
 * supplying child channel rows for a given parent id. Page_Load binds the parent rows from
 * ChannelRepeaterP. Children come from ChannelRepeaterC, filtered by ChannelParent. For users who
 * are neither power 2 nor one fixed login name, they are also filtered by the codes in
 * Session["adminchannel"].
 */
using System;
using System.Data;
using WebClassOne;

namespace WebDeliver.AboutAdminData
{
	/// <summary>
	/// menu 的摘要说明。
	/// </summary>
	public class menu : System.Web.UI.UserControl
	{
        public AboutManage rsparent = new AboutManage();
        public DataSet dsRepeaterP;
        public DataSet dsRepeaterC ;
        protected System.Web.UI.WebControls.Repeater parent;
		
        protected object getChannelDataSource(string id)
        {
           
            // Each call fetches the child table anew. Session values below are read without a null
            // check, so a login must already exist.
            dsRepeaterC = rsparent.ChannelRepeaterC("Admin_channel");
            DataView myView = dsRepeaterC.Tables["Admin_channel"].DefaultView;

            if (Session["loginname"].ToString() == "示例管理员" || Session["adminpower"].ToString() == "2")
            {
                // id must parse as an integer or int.Parse throws. For example, id "3" gives the
                // filter ChannelParent=3.
                myView.RowFilter = "ChannelParent=" + int.Parse(id);
            }
            else
            {
                // Turns the comma list into quoted items. For example, A01,B02 becomes
                // 'A01','B02', giving ChannelParent=3 and ChannelCode in ('A01','B02').
                string typecode = "'" + Session["adminchannel"].ToString().Replace(",", "','") + "'";
                myView.RowFilter = "ChannelParent=" + int.Parse(id) + " and ChannelCode in (" + typecode + ") ";
            }
            return myView;
        }
		protected void Page_Load(object sender, System.EventArgs e)
		{
            dsRepeaterP = rsparent.ChannelRepeaterP("Admin_channel");
            parent.DataSource = dsRepeaterP.Tables["Admin_channel"];
            // Binds the hosting page and all its controls, not just the repeater.
            this.Page.DataBind();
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
	}
}

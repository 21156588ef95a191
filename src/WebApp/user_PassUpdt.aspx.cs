/*
 * Front-end page that only hosts the header, the menu and the password change control
 * userboard_PassUpdt1. Its Page_Load is empty, so the page code itself adds no behaviour.
 */
using System;

namespace WebDeliver.WebApp
{
	/// <summary>
	/// user_PassUpdt 的摘要说明。
	/// </summary>
    public class user_PassUpdt : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected WebDeliver.WebData.userboardMenu userboardMenu1;
        protected WebDeliver.WebData.userboard_PassUpdt userboard_PassUpdt1;
        protected WebDeliver.WebData.indexhead indexhead1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

    }
}

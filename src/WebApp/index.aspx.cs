/*
 * Front-end start page that hosts the header and menu controls. On every request it resets four
 * session keys, tName, tAddress, tCompany and tType, to empty strings.
 */
using System;


namespace WebDeliver.WebApp
{
	/// <summary>
	/// index 的摘要说明。
	/// </summary>
    public class index : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected WebDeliver.WebData.indexhead indexhead1;
        protected WebDeliver.WebData.userboardMenu userboardMenu2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            Session["tName"] = "";
            Session["tAddress"] = "";
            Session["tCompany"] = "";
            Session["tType"] = "";
        }

    }
}

/*
 * Declares three hyperlink controls for the menu markup; Page_Load is empty, so nothing in this
 * code changes them at run time.
 */
namespace WebDeliver.WebData
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		userboardMenu 的摘要说明。
    /// </summary>
    public class userboardMenu : System.Web.UI.UserControl
    {
        protected HyperLink hlkQuery;
        protected HyperLink hlkSum;
        protected HyperLink hlkGen;

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

    }
}

/*
 * Base page for the site's pages. On load it sends a visitor with no EmpAutoId in session to the
 * forms sign-in URL, with the current URL as ReturnUrl. It also lets derived pages show a browser
 * alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace Base
{
    // Page ids as the rights table (UserRights.Page_Id) holds them.
    public enum ApplicationPage
    {
        Masters_Myprofile = 1801
    }

    public class BasePage : System.Web.UI.Page
    {
        protected virtual void Page_Load(object sender, EventArgs e)
        {
            if (Session["EmpAutoId"] == null)
            {
                // The raw URL is URL-encoded so its own query string stays inside the ReturnUrl
                // value.
                Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl));
            }
        }

        protected void Message(string strMessage)
        {
            // Encoding with quotes gives one quoted JavaScript string, so any message text reaches
            // alert as a single argument.
            ScriptManager.RegisterStartupScript(this, GetType(), "Message", "alert(" + HttpUtility.JavaScriptStringEncode(strMessage, true) + ");", true);
        }
    }
}

/*
 * Sets the text of three labels on the bonus leave list page on every page load. After the base
 * page load runs, it builds a resource manager from the session's active language and reads each
 * label's string using the thread's current culture.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;

public partial class Transactions_TA_UI_Transactions_BonusLeaveList : Base.BasePage
{
    private ResourceManager rm;

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);

        String sLocale = Convert.ToString(Session["Session_ActiveLanguage"]);
        // The session language value is used as the resource base name, looked up in the
        // App_GlobalResources assembly.
        rm = new ResourceManager(sLocale, System.Reflection.Assembly.Load("App_GlobalResources"));
        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Must follow the assignment of rm, because LoadStrings reads every string through it.
        LoadStrings(ci);

    }
    private void LoadStrings(System.Globalization.CultureInfo ci)
    {
        lbl_HeaderBonusLeave.Text = rm.GetString("Transaction_BonusLeave", ci);
        lbl_BonusLeaveAllocation.Text = rm.GetString("Transaction_BonusLeave_Title", ci);
        lbl_BonusLeaveApproval.Text = rm.GetString("Transaction_BonusLeave_Approval", ci);
    }
}

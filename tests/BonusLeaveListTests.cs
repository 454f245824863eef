/*
 * Checks the bonus leave list page on a running site. A signed-in employee gets the page header
 * and both section titles. An anonymous request is redirected to the sign-in stub.
 */
using System.Net;

namespace TAProj.Tests;

public class BonusLeaveListTests
{
    const string Page = "Transactions/TA_UI_Transactions_BonusLeaveList.aspx";

    [Fact]
    public async Task SignedInShowsHeaderAndSectionTitles()
    {
        var html = await (await Site.SignIn("E001")).Get(Page);
        Assert.Contains("<span id=\"lbl_HeaderBonusLeave\">Bonus Leave</span>", html);
        Assert.Contains("<span id=\"lbl_BonusLeaveAllocation\">Bonus Leave Allocation</span>", html);
        Assert.Contains("<span id=\"lbl_BonusLeaveApproval\">Bonus Leave Approval</span>", html);
    }

    [Fact]
    public async Task NotSignedInGoesToSignIn()
    {
        var response = await new Site().Client.GetAsync(Page);
        // The site's client does not follow redirects, so the 302 and its Location header can be
        // checked directly.
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.StartsWith("/stubs/SignIn.aspx?ReturnUrl=", response.Headers.Location!.OriginalString);
    }
}

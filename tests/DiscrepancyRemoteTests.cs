/*
 * Checks the plain-text answer of the discrepancy endpoint. An in punch before the out punch gives
 * Success, and an in punch after it gives a message naming both dates.
 */
namespace TAProj.Tests;

public class DiscrepancyRemoteTests
{
    const string Page = "Transactions/DiscrepancyRemote.aspx";

    [Fact]
    public async Task InBeforeOutIsSuccess()
    {
        var site = await Site.SignIn("E001");
        Assert.Equal("Success", await site.Get(Page + "?inDate=13/12/2026&inTime=09:00&outDate=13/12/2026&outTime=18:00"));
    }

    [Fact]
    public async Task InAfterOutNamesBothPunches()
    {
        var site = await Site.SignIn("E001");
        var answer = await site.Get(Page + "?inDate=14/12/2026&inTime=09:00&outDate=13/12/2026&outTime=18:00");
        // The pattern only requires the day and year of each date, so the date format is left
        // open.
        Assert.Matches("^InDate and Time is greater than OutDate and Time for .*14.*2026.* And .*13.*2026", answer);
    }
}

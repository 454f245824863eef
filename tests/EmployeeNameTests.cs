/*
 * Checks the employee lookup endpoint, which answers in one of three ways. It can give a
 * comma-separated record for an employee in the given levels or "Invalid Employee ID". For a
 * compassionate leave query it gives true or false.
 */
namespace TAProj.Tests;

public class EmployeeNameTests
{
    const string Page = "Transactions/EmployeeName.aspx";

    [Fact]
    public async Task LooksUpEmployeeInSignedInUsersLevels()
    {
        var fields = (await (await Site.SignIn("E001")).Get(Page + "?EmpId=E001&LevelId=1")).Split(',');
        Assert.Equal(13, fields.Length);
        Assert.Equal(("Ravi Kumar", "1", "Male"), (fields[0], fields[1], fields[6]));
        // Field 7 is the start of the current leave year, January 1 of this year.
        Assert.Equal(DateTime.Today.Year + "-01-01", fields[7]);
        Assert.Equal(("2", "Y", "2020-06-30", "12"), (fields[9], fields[10], fields[11], fields[12]));
    }

    [Theory]
    [InlineData("E001", "E999")]
    [InlineData("E002", "E001")]
    public async Task UnknownOrOutsideLevelsIsInvalid(string signedIn, string code)
    {
        var site = await Site.SignIn(signedIn);
        Assert.Equal("Invalid Employee ID", await site.Get(Page + "?EmpId=" + code + "&LevelId=1"));
    }

    [Fact]
    public async Task CompassionateLeaveAllowedUntilUsedUp()
    {
        var site = await Site.SignIn("E001");
        // EmpId is sent but not checked here. The EmployeeIdLeaveforCompanssionate id decides the
        // answer: employee 1 is still under the allowance, employee 2 is not.
        Assert.Equal("true", await site.Get(Page + "?EmpId=x&EmployeeIdLeaveforCompanssionate=1"));
        Assert.Equal("false", await site.Get(Page + "?EmpId=x&EmployeeIdLeaveforCompanssionate=2"));
    }
}

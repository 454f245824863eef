using System.Data;

/// <summary>
/// Looks up a user group's rights for one page in UserRights.
/// </summary>
public class Cls_CheckUser
{
    // The user group's rights row for the page: Tables[0] with modifyPrv, empty when the group has none.
    public DataSet checkRights(int PageId, int UserGroupId, string UserName)
    {
        return DataAccess.GetDataSet("SELECT modifyPrv FROM UserRights WHERE Page_Id = @page AND UserGroup_Id = @group", "@page", PageId, "@group", UserGroupId);
    }
}

using System;

#region leave application
public class LeaveApplicationEventData
{
    // The successive-days count set for the level, 0 when none is set.
    public int GetSuccessiveDaysCount(int LevelId)
    {
        object days = DataAccess.GetScalar("SELECT Successive_Days FROM Level WHERE Level_Id = @id", "@id", LevelId);
        return days == null || days == DBNull.Value ? 0 : Convert.ToInt32(days);
    }
}
#endregion

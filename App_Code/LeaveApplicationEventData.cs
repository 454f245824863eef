using System;

public class LeaveApplicationEventData
{
    // The successive-days count set for the level, 0 when none is set.
    public int GetSuccessiveDaysCount(int LevelId)
    {
        // GetScalar's null, for no row or a NULL value, becomes 0 through Convert.ToInt32.
        return Convert.ToInt32(DataAccess.GetScalar("SELECT Successive_Days FROM Level WHERE Level_Id = @id", "@id", LevelId));
    }
}

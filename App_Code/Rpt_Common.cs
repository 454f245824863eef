using System;
using System.Collections.Generic;
using System.Data;

public class Rpt_Common
{
    // The ids of levelId and of every level below it, kept where levelRights (comma-separated level ids) allows.
    public string getNodes(int levelId, string levelRights)
    {
        List<string> rights = new List<string>(levelRights.Split(','));
        List<string> nodes = new List<string>();
        // The recursive CTE walks down Parent_Level_Id from levelId; UNION drops repeats, so a
        // loop in the level tree still ends.
        DataSet ds = DataAccess.GetDataSet("WITH RECURSIVE Nodes(Level_Id) AS (SELECT @id UNION SELECT l.Level_Id FROM Level l JOIN Nodes n ON l.Parent_Level_Id = n.Level_Id)"
            + " SELECT Level_Id FROM Nodes", "@id", levelId);
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            string node = Convert.ToString(row["Level_Id"]);
            // Ids match as exact text, so a rights entry like " 2" does not match "2".
            if (rights.Contains(node))
                nodes.Add(node);
        }
        return string.Join(",", nodes);
    }
}

using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

// Runs SQL on the site's SQLite database (connection string "TAProj" in Web.config);
// parameters are given as name, value pairs: "@code", code, ...
public static class DataAccess
{
    public static DataSet GetDataSet(string sql, params object[] parameters)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection con = Connection())
        {
            // Fill opens and closes the connection itself; each statement in sql fills its own
            // table, Tables[0], Tables[1] and so on.
            new SqliteDataAdapter(Command(con, sql, parameters)).Fill(ds);
        }
        return ds;
    }

    // The first column of the first row, or null when there is no row or no value.
    public static object GetScalar(string sql, params object[] parameters)
    {
        DataTable dt = GetDataSet(sql, parameters).Tables[0];
        return dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value ? dt.Rows[0][0] : null;
    }

    public static int Execute(string sql, params object[] parameters)
    {
        using (SqliteConnection con = Connection())
        {
            // ExecuteNonQuery, unlike Fill, needs the connection opened first.
            con.Open();
            return Command(con, sql, parameters).ExecuteNonQuery();
        }
    }

    private static SqliteConnection Connection()
    {
        return new SqliteConnection(ConfigurationManager.ConnectionStrings["TAProj"].ConnectionString);
    }

    private static SqliteCommand Command(SqliteConnection con, string sql, object[] parameters)
    {
        SqliteCommand cmd = new SqliteCommand(sql, con);
        // Read two at a time, name then value; an odd count makes parameters[i + 1] throw
        // IndexOutOfRangeException.
        for (int i = 0; i < parameters.Length; i += 2)
        {
            cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
        }
        return cmd;
    }
}

/*
 * Reads lookup lists and one employee's row, and writes profile changes back. The lookup lists are
 * religions, all countries, and the states or cities under a chosen parent id. The changes go back
 * through one parameterized UPDATE built from a hashtable of parameter names and values.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

public class EmployeeEventData
{
    public DataSet SelectReligion()
    {
        // Religions come in id order, while the geography lists below are sorted by title.
        return DataAccess.GetDataSet("SELECT Id, Name FROM Religion ORDER BY Id");
    }

    public DataSet SelectCountries()
    {
        return DataAccess.GetDataSet("SELECT ID, Title FROM Country ORDER BY Title");
    }

    public DataSet SelectStates(int CountryId)
    {
        return DataAccess.GetDataSet("SELECT ID, Title FROM State WHERE Country_Id = @id ORDER BY Title", "@id", CountryId);
    }

    public DataSet SelectCities(int StateId)
    {
        return DataAccess.GetDataSet("SELECT ID, Title FROM City WHERE State_Id = @id ORDER BY Title", "@id", StateId);
    }

    public DataSet GetEmployeeDetailsbyId(int EmpAutoId)
    {
        return DataAccess.GetDataSet("SELECT * FROM Employee WHERE EmpAutoId = @EmpAutoId", "@EmpAutoId", EmpAutoId);
    }

    // Updates the employee named by "@EmpAutoId" with the other "@Column" entries.
    public void InsertUpdateMyProfileDetails(Hashtable htUpdate)
    {
        List<string> columns = new List<string>();
        List<object> parameters = new List<object>();
        // Each key is a parameter name. Dropping the leading '@' gives the column, so the entry
        // "@Mobile_No" becomes "Mobile_No = @Mobile_No".
        foreach (DictionaryEntry entry in htUpdate)
        {
            string name = (string)entry.Key;
            // "@EmpAutoId" is passed as a parameter but not set, because it only picks the row in
            // WHERE.
            if (name != "@EmpAutoId")
                columns.Add(name.Substring(1) + " = " + name);
            parameters.Add(name);
            parameters.Add(entry.Value);
        }
        // Hashtable order is not fixed, so the SET order can vary without changing the result.
        DataAccess.Execute("UPDATE Employee SET " + string.Join(", ", columns) + " WHERE EmpAutoId = @EmpAutoId", parameters.ToArray());
    }
}

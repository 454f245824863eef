using System;
using System.Globalization;
using System.Web;

public class cls_Common
{
    // Turns a date written in dateformat (the session's MDateFormat) into yyyy-MM-dd,
    // which DateTime.Parse reads as the same day whatever the server's culture.
    public string DateConvertion(string dateformat, string date)
    {
        // ParseExact throws FormatException unless date fits dateformat exactly; the invariant
        // culture keeps month names and separators independent of the server's culture.
        return DateTime.ParseExact(date, dateformat, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    // Records the active menu entry in the session.
    public void menu(string menuName, string menuId)
    {
        HttpContext.Current.Session["MenuName"] = menuName;
        HttpContext.Current.Session["MenuId"] = menuId;
    }
}

using System.Collections;
using System.Web;

/// <summary>
/// Hands the print content of a page (HeaderString, GridView, DegreeDetails, DateValue...) to the
/// print view (Usercontrols/PrintMaster.ascx) shown in the same request.
/// </summary>
public class HostBuffer
{
    public const string PrintContentInfo = "PrintContentInfo";

    public void LoadWithMasterPagePrintContentInfo(Hashtable printContentInfo)
    {
        // Items lasts one request, so the print view must render in this request. A second call
        // replaces the first table.
        HttpContext.Current.Items[PrintContentInfo] = printContentInfo;
    }
}

// Stand-in for the AJAX Control Toolkit (AjaxControlToolkit.dll), which no registry serves for
// this framework: only FilteredTextBoxExtender, which lets only the allowed characters be typed
// into its target text box in the browser.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public FilterTypes FilterType { get; set; }
        public string ValidChars { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            Control target = NamingContainer.FindControl(TargetControlID);
            if (!target.Visible)
                return;
            string allowed = ((FilterType & FilterTypes.Numbers) != 0 ? "0123456789" : "")
                + ((FilterType & FilterTypes.LowercaseLetters) != 0 ? "abcdefghijklmnopqrstuvwxyz" : "")
                + ((FilterType & FilterTypes.UppercaseLetters) != 0 ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "")
                + ((FilterType & FilterTypes.Custom) != 0 ? ValidChars : "");
            writer.Write("<script>document.getElementById('" + target.ClientID + "').onkeypress = function (e) { return e.key.length > 1 || "
                + HttpUtility.JavaScriptStringEncode(allowed, true) + ".indexOf(e.key) >= 0; };</script>");
        }
    }
}

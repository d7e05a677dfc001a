<%-- Stand-in for the full program's sign-in: it checks no password. It puts the user code and the
     college code into the session and sends the user to the Department Performance page. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        Session["usercode"] = txtusercode.Text;
        Session["collegecode"] = txtcollegecode.Text;
        Response.Redirect("~/MarkMod/Department_performance.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">
    User code <asp:TextBox ID="txtusercode" runat="server" />
    College code <asp:TextBox ID="txtcollegecode" runat="server" />
    <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
    </form>
</body>
</html>

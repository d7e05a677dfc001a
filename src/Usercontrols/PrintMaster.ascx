<%@ Control Language="C#" AutoEventWireup="true" CodeFile="PrintMaster.ascx.cs" Inherits="Usercontrols_PrintMaster" %>
<div style="background-color: White; border: 1px solid Black; padding: 10px; text-align: center">
    <asp:Panel ID="pnlSetting" runat="server">
        Print setting of
        <asp:Label ID="lblPageName" runat="server"></asp:Label>
    </asp:Panel>
    <h2><asp:Label ID="lblCollege" runat="server"></asp:Label></h2>
    <h3><asp:Label ID="lblDegreeDetails" runat="server"></asp:Label></h3>
    <asp:Label ID="lblHeader" runat="server"></asp:Label>
    <br />
    Date :
    <asp:Label ID="lblDate" runat="server"></asp:Label>
    <asp:Literal ID="ltlGrid" runat="server"></asp:Literal>
    <input type="button" value="Print" onclick="window.print()" />
</div>

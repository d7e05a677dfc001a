<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ReportCardMatric_IX_And_X_.aspx.cs"
    Inherits="ReportCardMatric_IX_And_X_" %>

<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Report Card</title>
</head>
<body>
    <form id="form1" runat="server">
    <center>
        <asp:Label ID="lblheading" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
            Font-Size="Large"></asp:Label>
        <br />
        <asp:Label ID="lblerrormsg" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
            Font-Size="Medium" ForeColor="Red" Visible="False"></asp:Label>
        <FarPoint:FpSpread ID="FpSpread1" runat="server" BorderColor="Black" BorderStyle="Solid"
            BorderWidth="1px">
            <Sheets>
                <FarPoint:SheetView SheetName="Sheet1" GridLineColor="Black">
                </FarPoint:SheetView>
            </Sheets>
        </FarPoint:FpSpread>
    </center>
    </form>
</body>
</html>

<%@ Page Title="" Language="C#" MasterPageFile="~/MarkMod/CAMSubSiteMaster.master"
    AutoEventWireup="true" CodeFile="Department_performance.aspx.cs" Inherits="Department_performance"
    EnableEventValidation="false" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Src="~/Usercontrols/PrintMaster.ascx" TagName="printmaster" TagPrefix="uc1" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
          
            <asp:Panel ID="Panel2" runat="server" BackImageUrl="~/Menu/Top Band-2.jpg" Height="20px"
                Style=" width: 1169px">
          <center>
                <asp:Label ID="Label1" runat="server" Text=" Department Performance" Font-Bold="True"
                    Font-Names="Book Antiqua" Font-Size="Medium" ForeColor="White"></asp:Label>
                </center>
            </asp:Panel>
        </div>
        <div>
            
            <asp:Panel ID="Panel1" runat="server" Height="121px" BackColor="LightBlue" BorderColor="Black"
                ClientIDMode="Static" Width="1000px" Style="margin-bottom: 0px; border: 1px solid #000;
                height: 63px; ">
                <table style=" height: 73px; width: 1017px; margin-bottom: 0px;">
                    <tr>
                        <td>
                            <asp:Label ID="Label4" runat="server" Text="College" Font-Bold="True" Font-Names="Book Antiqua"
                                Font-Size="Medium" Style=" height: 18px;
                                width: 44px"></asp:Label>
                            <asp:DropDownList ID="ddlcollege" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                Font-Size="Medium" Width="150px" AutoPostBack="True" Style="" OnSelectedIndexChanged="ddlcollege_SelectedIndexChanged">
                            </asp:DropDownList>
                        </td>
                        <td class="style34">
                            <asp:Label ID="lblTest" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                Font-Size="Medium" Text=" Test" Style="
                                width: 31px"></asp:Label>
                        </td>
                        <td class="style14">
                            <asp:DropDownList ID="ddlTest" runat="server" AutoPostBack="True" Height="21px" Style="width: 171px;"
                                Font-Bold="True" Font-Names="Book Antiqua" Font-Size="Medium" OnSelectedIndexChanged="ddlTest_SelectedIndexChanged">
                            </asp:DropDownList>
                        </td>
                        <td>
                            <asp:Button ID="btnPrintMaster" runat="server" Text="Print Master Setting" Visible="false"
                                Font-Bold="True" Font-Names="Book Antiqua" Font-Size="Medium" Style=" width: 160px;" />
                        </td>
                        <td>
                          <asp:Button ID="btnGo" runat="server" Style="text-align: center; " Text="Go" Width="40px"
                                Height="28px" Font-Bold="True" Visible="true" Font-Names="Book Antiqua" Font-Size="Medium"
                                OnClick="btnGo_Click1" />
       
                        </td>
                    </tr>
                    <tr>
                        <td colspan="5">
                            <asp:CheckBox ID="cbdegree" runat="server" Text="Select All" AutoPostBack="True"
                                Font-Bold="True" Font-Names="Book Antiqua" Font-Size="Medium" OnCheckedChanged="cbdegree_CheckedChanged" />
                            <asp:CheckBoxList ID="cblDepartment" runat="server" AutoPostBack="True" RepeatDirection="Horizontal"
                                RepeatLayout="Flow" Font-Names="Book Antiqua" Font-Size="Medium" OnSelectedIndexChanged="cblDepartment_SelectedIndexChanged">
                            </asp:CheckBoxList>
                            <asp:DropDownList ID="ddldepartment" runat="server" Visible="false">
                            </asp:DropDownList>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="5">
                            <asp:Label ID="lblErrorMsg" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                Font-Size="Medium" ForeColor="Red" Visible="False"></asp:Label>
                            <div id="divMainContent" runat="server">
                                <asp:RadioButtonList ID="rblExamType" runat="server" RepeatDirection="Horizontal"
                                    RepeatLayout="Flow" Font-Names="Book Antiqua" Font-Size="Medium">
                                    <asp:ListItem Value="0" Text="Theory" Selected="True"></asp:ListItem>
                                    <asp:ListItem Value="1" Text="Practical"></asp:ListItem>
                                </asp:RadioButtonList>
                                <asp:CheckBox ID="cbheader" runat="server" Text="Header" Font-Names="Book Antiqua"
                                    Font-Size="Medium" />
                                <asp:CheckBoxList ID="cblheader" runat="server" RepeatLayout="Flow" Font-Names="Book Antiqua"
                                    Font-Size="Medium">
                                </asp:CheckBoxList>
                            </div>
                        </td>
                    </tr>
                    <tr>
                    <td colspan="3"> <asp:Label ID="lblerror" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                        Font-Size="Medium" ForeColor="#FF3300" Style="
            height: 21px; width: 329px" Text="No Record(s) Found" Visible="False"></asp:Label></td>
                    </tr>
                </table>
                <center>
                    <br />
                    <table>
                        <tr>
                            <td>
                                <asp:Button ID="btnsection" runat="server" Visible="false" BackColor="Aquamarine"
                                    Text="" />
                            </td>
                            <td>
                                <asp:Label ID="lblsctnn" runat="server" Font-Size="Large" Text="With Out Sections"
                                    Visible="false"></asp:Label>
                            </td>
                        </tr>
                    </table>
                    <asp:Panel ID="newpnl" runat="server" Style="margin-left: 1px;">
                        <table>
                            <tr>
                                <td>
                                    <center>
                                        <FarPoint:FpSpread ID="FpSpread1" runat="server" BorderColor="Black" BorderStyle="Solid"
                                            BorderWidth="1px">
                                            <Sheets>
                                                <FarPoint:SheetView SheetName="Sheet1" GridLineColor="Black">
                                                </FarPoint:SheetView>
                                            </Sheets>
                                        </FarPoint:FpSpread>
                                    <asp:Label ID="lblrptname" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                        Font-Size="Medium" Text="Report Name"></asp:Label>
                                    <asp:TextBox ID="txtexcelname" runat="server" Height="20px" Width="180px" Style="font-family: 'Book Antiqua'"
                                        Font-Bold="True" Font-Names="Book Antiqua" onkeypress="display()" Font-Size="Medium"></asp:TextBox>
                                    <asp:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtexcelname"
                                        FilterType="LowercaseLetters, UppercaseLetters, Numbers, Custom" ValidChars="!@$%^&*()_+|\}{][':;?><,./">
                                    </asp:FilteredTextBoxExtender>
                                    <asp:Button ID="btnExcel" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                        Font-Size="Medium" Text="Export To Excel" Width="127px" OnClick="btnxl_Click" />
                                    <fieldset id="FSet" runat="server" visible="false" style="display: inline; border: 0">
                                        <asp:Button ID="btnsave" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                            Font-Size="Medium" Text="Save" />
                                    </fieldset>
                                    <asp:Button ID="BtnPrint" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                                        Font-Size="Medium" Text="Print" Width="127px" OnClick="btnprintmaster_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="left">
                                    <asp:Label ID="lblerr" runat="server" Text="" Visible="false" ForeColor="Red" Font-Bold="True"
                                        Font-Names="Book Antiqua" Font-Size="Medium"></asp:Label>
                                </td>
                            </tr>
                        </table>
                    </asp:Panel>
                    <uc1:printmaster ID="Printcontrol" runat="server" Visible="false" />
                </center>
            </asp:Panel>
            
            <asp:Panel ID="Panel4" runat="server">
            </asp:Panel>
            <asp:Panel ID="Panel12" runat="server">
            </asp:Panel>
            <asp:Panel ID="Panel14" runat="server">
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" BackImageUrl="~/Menu/Top Band-2.jpg" Height="16px"
                Style=" width: 1169px;">
            </asp:Panel>
            &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;
            </center>
            <br />
            <asp:Button ID="Button2" runat="server" Text="Print" Font-Bold="True" Font-Names="Book Antiqua"
                Font-Size="Medium" Style="top: 197px; left: 690px; position: absolute; height: 33px;
                width: 54px" Enabled="False" Visible="False" />
            <br />
            <br />
            <br />
            <br />
            
            <asp:Label ID="lblnorec" runat="server" Font-Bold="True" Font-Names="Book Antiqua"
                Font-Size="Medium" ForeColor="#FF3300" Style="margin-top: 37px;" Text="There is no record found"
                Visible="False" CssClass="style37"></asp:Label>
            &nbsp;
            <asp:Label ID="Buttontotal" runat="server" Font-Bold="True" Font-Size="Medium" Font-Names="Book Antiqua"
                Style="top: 225px; left: 4px; position: absolute; height: 21px; width: 219px"></asp:Label>
            &nbsp;&nbsp;
            <asp:Label ID="lblrecord" runat="server" Visible="False" Font-Bold="True" Text="Records Per Page"
                Font-Names="Book Antiqua" Font-Size="Medium" Style="top: 226px; left: 230px;
                position: absolute; height: 21px; width: 126px"></asp:Label>
            &nbsp;&nbsp;
            <asp:DropDownList ID="DropDownListpage" runat="server" AutoPostBack="True" Font-Bold="True"
                Visible="False" Font-Names="Book Antiqua" Font-Size="Medium" Height="24px" Width="58px"
                Style="top: 223px; left: 365px; position: absolute">
            </asp:DropDownList>
            &nbsp;&nbsp;
            <asp:TextBox ID="TextBoxother" runat="server" Visible="False" Height="16px" Width="34px"
                AutoPostBack="True" Font-Bold="True" Font-Names="Book Antiqua" Font-Size="Medium"
                Style="top: 228px; left: 433px; position: absolute"></asp:TextBox>
            <asp:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="TextBoxother"
                FilterType="Numbers">
            </asp:FilteredTextBoxExtender>
            &nbsp;&nbsp;
            <asp:Label ID="lblpage" runat="server" Font-Bold="True" Text="Page Search" Visible="False"
                Width="96px" Font-Names="Book Antiqua" Font-Size="Medium" Style="top: 224px;
                left: 476px; position: absolute; height: 21px"></asp:Label>
            &nbsp;&nbsp;
            <asp:TextBox ID="TextBoxpage" runat="server" Visible="False" AutoPostBack="True" Font-Bold="True"
                Font-Names="Book Antiqua" Font-Size="Medium" Height="17px" Style="top: 226px;
                left: 579px; position: absolute; width: 34px;"></asp:TextBox>
            <asp:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxpage"
                FilterType="Numbers">
            </asp:FilteredTextBoxExtender>
            &nbsp;&nbsp;
            <asp:Label ID="LabelE" runat="server" Visible="False" ForeColor="Red" Font-Bold="True"
                Font-Names="Book Antiqua" Font-Size="Medium" Style="top: 226px; left: 628px;
                position: absolute; height: 21px; width: 303px"></asp:Label>
            <br />
            
            <br />
            <br />
            <br />
            <br />
            <br />
            
    </body>
    </html>
</asp:Content>

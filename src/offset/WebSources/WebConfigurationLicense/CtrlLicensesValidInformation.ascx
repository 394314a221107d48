<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlLicensesValidInformation" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="CALBEREL.GUI.Framework.Web" TagPrefix="cc1" %>

<cc1:Message ID="MessageDayFirstLicenseInvalid" runat="server"><asp:LinkButton ID="LinkButtonDayFirstLicenseInvalid" runat="server" /></cc1:Message>
<cc1:Message ID="MessageConfigGroupsWithLicenseErrors" runat="server">
    <asp:Literal ID="LiteralConfigGroupsWithLicenseErrors" runat="server" />:
    <asp:Repeater ID="RepeaterConfigGroupsWithLicenseErrors" runat="server">
        <ItemTemplate><asp:LinkButton runat="server" OnClick="LinkButtonConfigGroupsWithLicenseErrors_Click" Text='<%# Eval("Value") %>' CommandArgument='<%# Eval("Key") %>' /></ItemTemplate>
    </asp:Repeater>
</cc1:Message>
<cc1:Message ID="MessageLicensePackageInfoText" runat="server" />
<cc1:Message ID="MessageLicensePackageWarningText" runat="server" />
<cc1:Message ID="MessageLicensePackageUp2DateText" runat="server" />
<cc1:Message ID="MessageVDirLicenseWarnings" runat="server" />
<cc1:Message ID="MessageStatsCheckLicense" runat="server" />

<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlLicenseAddPackage" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="CALBEREL.GUI.Framework.Web" TagPrefix="cc1" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<cc1:CtrlDetailHeader ID="CtrlDetailHeader" runat="server" ImageName="licensepackage32" />
<telerik:RadPanelBar ID="RadPanelBar" runat="server">
    <telerik:RadPanelItem ID="RadPanelItemOlive" runat="server">
        <asp:Label ID="LabelOlive" runat="server" />: <asp:HyperLink ID="HyperLinkOlive" runat="server" Target="_blank" /><br />
        <asp:Label ID="LabelHardwareId" runat="server" />: <span id="SpanHardwareId" runat="server"></span>
    </telerik:RadPanelItem>
    <telerik:RadPanelItem ID="RadPanelItemImport" runat="server">
        <asp:Label ID="LabelLicenseFile" runat="server" />: <input type="file" id="LicenseFile" runat="server" />
    </telerik:RadPanelItem>
</telerik:RadPanelBar>
<cc1:PushButtonBar ID="PushButtonBar" runat="server">
    <Buttons>
        <cc1:PushButtonBarButton ID="PushButtonBarButtonImport" runat="server" />
        <cc1:PushButtonBarButton ID="PushButtonBarButtonCancel" runat="server" />
    </Buttons>
</cc1:PushButtonBar>

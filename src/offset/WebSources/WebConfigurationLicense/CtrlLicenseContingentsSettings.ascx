<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlLicenseContingentsSettings" %>
<%@ Register assembly="GUIFrameworkLibrary.Web" namespace="CALBEREL.GUI.Framework.Web" tagprefix="cc1" %>

<cc1:CtrlDetailHeader ID="CtrlDetailHeader" runat="server" ImageName="licensecontingents32" />
<asp:UpdatePanel ID="UpdatePanelContingentsSettings" runat="server">
    <ContentTemplate>
        <asp:RadioButton ID="RadioButtonDisabled" runat="server" GroupName="Contingents" AutoPostBack="true" />
        <asp:RadioButton ID="RadioButtonEnabled" runat="server" GroupName="Contingents" AutoPostBack="true" />
        <div id="DivContingentConfiguration" runat="server">
            <asp:GridView ID="GridViewContingentConfiguration" runat="server" EnableViewState="false" CellPadding="0" CellSpacing="0" CssClass="fieldset" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
<cc1:PushButtonBar ID="PushButtonBar" runat="server">
    <Buttons>
        <cc1:PushButtonBarButton ID="PushButtonBarButtonSave" runat="server" ImageUrl="~/graphics/save44.png" />
    </Buttons>
</cc1:PushButtonBar>

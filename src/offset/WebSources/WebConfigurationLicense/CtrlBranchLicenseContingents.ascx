<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlBranchLicenseContingents" Codebehind="CtrlBranchLicenseContingents.ascx.cs" %>
<%@ Register assembly="GUIFrameworkLibrary.Web" namespace="CALBEREL.GUI.Framework.Web" tagprefix="cc1" %>

<cc1:CtrlDetailHeader ID="CtrlDetailHeader" runat="server" HelpTopicId="72" HitmapName="hitmap1" ImageName="licensecontingents32">
    <Help>
        <HtmlHead>
            <style type="text/css">
                body { font-family:Arial,Helvetica,sans-serif; font-size:9pt; padding: 7px; color:#000000; background-color:#ffffff; }
                h2 { font-size:10pt; margin:.82em 0 0 0 }
            </style>
        </HtmlHead>
        <HtmlContent>
            <h2><%= ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_Title %><span style="font-weight:normal; white-space:nowrap;">
                (<span style="border-bottom:1px solid #000000;"><%= ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung %></span> / 
                <span style="border-bottom:1px solid #000000;"><%= ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert %></span>)</span></h2>
            <%= ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_Description %><br />
        </HtmlContent>
    </Help>
</cc1:CtrlDetailHeader>
<asp:UpdatePanel ID="UpdatePanelBranchLicenseContingents" runat="server">
    <ContentTemplate>
        <asp:GridView ID="GridViewBranchLicenseContingents" runat="server" CellPadding="0" CellSpacing="0" CssClass="fieldset">
            <HeaderStyle CssClass="header" />
            <AlternatingRowStyle CssClass="alternate" />
        </asp:GridView>
    </ContentTemplate>
    <Triggers>
        <asp:AsyncPostBackTrigger ControlID="GridViewBranchLicenseContingents" EventName="RowDeleting" />
    </Triggers>
</asp:UpdatePanel>
<cc1:PushButtonBar ID="PushButtonBar" runat="server">
    <Buttons>
        <cc1:PushButtonBarButton ID="PushButtonBarButtonSettingsContingents" runat="server" ImageUrl="~/graphics/settings44.png" />
    </Buttons>
</cc1:PushButtonBar>
<cc1:PushButton ID="PushButtonLicenseContingentsSettings" runat="server" CssClass="hidden" />

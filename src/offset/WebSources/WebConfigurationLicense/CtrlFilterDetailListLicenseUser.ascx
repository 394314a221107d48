<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlFilterDetailListLicenseUser" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="CALBEREL.GUI.Framework.Web" TagPrefix="cc1" %>

<div class="filter">
    <cc1:SearchBox ID="SearchBox" runat="server" />
    <asp:DropDownList ID="DropDownListProduct" runat="server" AutoPostBack="true" />
</div>

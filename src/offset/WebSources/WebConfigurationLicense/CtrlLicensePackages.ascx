<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlLicensePackages" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Src="CtrlLicensesValidInformation.ascx" TagName="CtrlLicensesValidInformation" TagPrefix="uc1" %>

<uc1:CtrlLicensesValidInformation ID="CtrlLicensesValidInformation" runat="server" ShowLicenseInvalidInfo="true" />
<h1 id="H1Info" runat="server"></h1>
<telerik:RadTreeView ID="RadTreeView" runat="server" CssClass="licensepackages" />

<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlLicenseInfoScreen" %>
<%@ Register assembly="GUIFrameworkLibrary.Web" namespace="CALBEREL.GUI.Framework.Web" tagprefix="cc1" %>

<cc1:Message ID="Message" runat="server" />
<cc1:CtrlContainerList ID="CtrlContainerList" runat="server" />

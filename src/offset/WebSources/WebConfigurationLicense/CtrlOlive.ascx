<%@ Control Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="CALBEREL.GUI.Framework.Web" TagPrefix="cc1" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="System.Web.UI.HtmlControls" TagPrefix="html" %>

<div id="<%= ClientID %>">
    <cc1:CtrlDetailHeader ID="CtrlDetailHeader" runat="server" ImageName="olive32" />
    <h1 id="H1Olive" runat="server" visible="false"></h1>
    <div id="DivOlive" runat="server"></div>
    <html:HtmlIframe ID="IFrameOlive" runat="server" width="740" height="380" />
</div>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="CALBEREL.GUI.Web.Configuration.Default" %>
<%@ Register Assembly="GUIFrameworkLibrary.Web" Namespace="CALBEREL.GUI.Framework.Web" TagPrefix="fw" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Web configuration</title>
    <link rel="stylesheet" type="text/css" href="Styles.css" />
</head>
<body>
    <form id="Form" runat="server" enctype="multipart/form-data">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <div class="navigation">
            <telerik:RadTreeView ID="Navigation" runat="server" />
        </div>
        <div class="main">
            <asp:UpdatePanel ID="UpdatePanelMessage" runat="server">
                <ContentTemplate><asp:Label ID="LabelMessage" runat="server" EnableViewState="false" /></ContentTemplate>
            </asp:UpdatePanel>
            <asp:Label ID="LabelLicenseCounts" runat="server" CssClass="licensecounts" EnableViewState="false" Visible="false" />
            <fw:FRWActionPad ID="ActionPad" runat="server" />
            <fw:DetailView ID="DetailViewMain" runat="server" />
        </div>
    </form>
</body>
</html>

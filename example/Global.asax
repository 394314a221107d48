<%@ Application Language="C#" Inherits="CALBEREL.GUI.Web.Configuration.Global" %>

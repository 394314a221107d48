<%@ Page Language="C#" %>
<%-- Stand-in for the online licensing site ("Olive"), which is not to be had. It is a licence
     server: it shows the PC-ID it was given and always refuses to issue a licence. --%>
<!DOCTYPE html>
<html>
<head><title>Online license registration</title></head>
<body>
    <h1>Online license registration</h1>
    <p>PC-ID: <strong id="pcid"><%= HttpUtility.HtmlEncode(Request.QueryString["h"]) %></strong></p>
    <p id="refusal">No license file can be issued for this PC-ID.</p>
</body>
</html>

<%@ Page Language="C#" Inherits="HostPage" %>
<%-- Stand-in for the DotNetNuke host: a tab page holding one module control. --%>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LanraVex Gallery</title>
    <script type="text/javascript" src="scripts/jquery.js"></script>
</head>
<body>
    <form id="Form" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <h1><asp:Literal ID="ltTab" runat="server" /></h1>
        <asp:PlaceHolder ID="phModule" runat="server" />
    </form>
</body>
</html>

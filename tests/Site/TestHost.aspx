<%@ Page Language="C#" Inherits="HostPage" %>
<%-- Test page: hosts the settings control as the start does, then shows the settings again, as
     soon as the control binds its category list after the licence check and before rendering,
     so that tests begin behind the licence check. --%>
<script runat="server">
    protected override void OnPreLoad(EventArgs e)
    {
        base.OnPreLoad(e);
        if (settingsControl != null)
        {
            settingsControl.FindControl("dlListOfCategories").DataBinding += (sender, args) => ShowSettings();
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ShowSettings();
    }

    private void ShowSettings()
    {
        if (settingsControl != null)
        {
            settingsControl.FindControl("edgAdminSettingsWrapper").Visible = true;
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Test host</title></head>
<body>
    <form id="Form" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <h1><asp:Literal ID="ltTab" runat="server" /></h1>
        <asp:PlaceHolder ID="phModule" runat="server" />
    </form>
</body>
</html>

<%-- Stand-in for SharePoint's web part page: puts the LaunchPad task web part on the page and renders what it holds. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        Control part = new CyviVel.LaunchPadTaskWebPart.LaunchPadTaskWebPart();
        zone.Controls.Add(part);
        // Mono's WebPart cannot render its own frame and its Part.Controls stays empty: render the children.
        zone.SetRenderMethodDelegate((writer, container) =>
        {
            foreach (Control child in part.Controls)
                child.RenderControl(writer);
        });
    }
</script>
<html>
<head><title>LaunchPad tasks</title></head>
<body><form runat="server"><asp:PlaceHolder ID="zone" runat="server" /></form></body>
</html>

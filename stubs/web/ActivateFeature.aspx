<%-- Stand-in for SharePoint activating the site feature JALVOTRASliderWPDemo: runs its receiver on the current
     site, then lists the picture library's items from that same site. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="Microsoft.SharePoint" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        SPSite site = SPContext.Current.Site;
        new CyviVel.Features.JALVOTRASliderWPDemo.JALVOTRASliderWPDemoEventReceiver().FeatureActivated(new SPFeatureReceiverProperties
        {
            Feature = new SPFeature { Parent = site },
            Definition = new SPFeatureDefinition { RootDirectory = Server.MapPath("~/FEATURES/CyviVel_JALVOTRASliderWPDemo") }
        });
        foreach (SPListItem item in site.RootWeb.Lists[CyviVel.Business_Rules.ItemConstants.PictureLibrary].Items)
            Response.Write("<p>" + HttpUtility.HtmlEncode(item.FolderUrl + "/" + item["Name"]) + "</p>");
    }
</script>

<%@ Control Language="C#" AutoEventWireup="true" Inherits="CyviVel.LaunchPadTaskWebPart.LaunchPadTaskWebPartUserControl" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<SharePoint:SPLinkButton ID="EditUserTasks" runat="server" NavigateUrl="~/_layouts/15/CyviVel/EditTaskTypeRelation.aspx" Text="Edit user tasks" />
<SharePoint:SPGridView ID="_gridTasks" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField DataField="LaunchPadUser" HeaderText="User" />
        <asp:BoundField DataField="TaskName" HeaderText="Task" />
        <asp:BoundField DataField="TaskType" HeaderText="Type" />
    </Columns>
</SharePoint:SPGridView>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="CyviVel.Layouts.CyviVel.EditTaskTypeRelation" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<html>
<head><title>Edit task/type relations</title></head>
<body>
    <form runat="server">
        <SharePoint:SPGridView ID="_gridTasks" runat="server" AutoGenerateColumns="false"
            OnRowEditing="_gridTasks_Editing" OnRowDataBound="_gridTasks_RowDataBound">
            <Columns>
                <asp:BoundField DataField="LaunchPadUser" HeaderText="User" ReadOnly="true" />
                <asp:TemplateField HeaderText="Task">
                    <ItemTemplate><%# Eval("Task") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="DropDownTask" runat="server" /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Type">
                    <ItemTemplate><%# Eval("TaskType") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="DropDownTypeOfTask" runat="server" /></EditItemTemplate>
                </asp:TemplateField>
                <asp:ButtonField CommandName="Edit" Text="Edit" />
            </Columns>
        </SharePoint:SPGridView>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BPMNShapes.aspx.cs" Inherits="WebApplication2.BPMNShapes" %>
<%@ Register TagPrefix="ej" Namespace="Syncfusion.JavaScript.Web" Assembly="Syncfusion.EJ.Web" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>BPMN Shapes</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div style="display:flex">
            <div style="width:250px">
                <ej:SymbolPalette ID="symbolpalette" runat="server" />
            </div>
            <div style="flex:1">
                <ej:Diagram ID="DiagramContent" runat="server" Height="600px" Width="100%" />
            </div>
        </div>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<html>
<head>
    <title>Instituto Modelo</title>
</head>
<body>
    <asp:Literal ID="litDestaque1" runat="server" />
    <div class="noticias">
        <asp:Literal ID="litDestaque2" runat="server" />
        <asp:Literal ID="litDestaque3" runat="server" />
        <asp:Literal ID="litDestaque4" runat="server" />
    </div>
    <div class="revista">
        <asp:Literal ID="litDestaque5" runat="server" />
    </div>
</body>
</html>

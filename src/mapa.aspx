<%@ Page Language="C#" AutoEventWireup="true" CodeFile="mapa.aspx.cs" Inherits="mapa" %>
<html>
<head>
    <title>Mapa do site</title>
</head>
<body>
    <h2>Mapa do site</h2>
    <asp:Literal ID="litResultado" runat="server" />
</body>
</html>

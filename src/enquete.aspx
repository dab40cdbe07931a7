<%@ Page Language="C#" AutoEventWireup="true" CodeFile="enquete.aspx.cs" Inherits="enquete" %>
<html>
<head>
    <title>Enquete</title>
</head>
<body>
    <h2>Resultado da enquete</h2>
    <asp:Literal ID="litResultado" runat="server" />
</body>
</html>

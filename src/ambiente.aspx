<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ambiente.aspx.cs" Inherits="ambiente" %>
<html>
<head>
    <title>Ambiente</title>
</head>
<body>
    <asp:Literal ID="litAmbiente" runat="server" />
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeFile="conteudo.aspx.cs" Inherits="conteudo" %>
<html>
<head>
    <title>Conteúdo</title>
</head>
<body>
    <h2><asp:Literal ID="litMenu" runat="server" /></h2>
    <h3><asp:Literal ID="litTitulo" runat="server" /></h3>
    <asp:Literal ID="litTexto" runat="server" />
    <asp:Literal ID="litFonte" runat="server" />
    <asp:Literal ID="litData" runat="server" />
    <div id="maisconteudo" runat="server">
        <p><b><asp:Literal ID="litTituloMaisConteudo" runat="server" /></b></p>
        <asp:Literal ID="litMaisConteudo" runat="server" />
    </div>
</body>
</html>

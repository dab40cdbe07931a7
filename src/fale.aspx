<%@ Page Language="C#" AutoEventWireup="true" CodeFile="fale.aspx.cs" Inherits="fale" %>
<html>
<head>
    <title>Fale conosco</title>
</head>
<body>
    <h2>Fale conosco</h2>
    <form id="form1" runat="server">
        <p>Nome: <asp:TextBox ID="txtNome" runat="server" MaxLength="100" /></p>
        <p>E-mail: <asp:TextBox ID="txtEmail" runat="server" MaxLength="100" /></p>
        <p>Profissão: <asp:TextBox ID="txtProfissao" runat="server" MaxLength="100" /></p>
        <p>Cidade/Estado: <asp:TextBox ID="txtCidadeEstado" runat="server" MaxLength="100" /></p>
        <p>Destino:
            <asp:DropDownList ID="ddlDestino" runat="server">
                <asp:ListItem Value="" Text="" />
                <asp:ListItem Value="atendimento@instituto.example" Text="Atendimento" />
                <asp:ListItem Value="cursos@instituto.example" Text="Cursos" />
                <asp:ListItem Value="revista@instituto.example" Text="Revista" />
            </asp:DropDownList></p>
        <p>Assunto: <asp:TextBox ID="txtAssunto" runat="server" MaxLength="100" /></p>
        <p>Mensagem: <asp:TextBox ID="txtMensagem" runat="server" TextMode="MultiLine" Rows="6" /></p>
        <asp:ImageButton ID="ibtnEnviar" runat="server" ImageUrl="i/enviar.gif" AlternateText="Enviar" OnClick="ibtnEnviar_Click" />
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeFile="cadastre.aspx.cs" Inherits="cadastre" %>
<%@ Register Assembly="PubliteNET" Namespace="PubliteNET.Controls" TagPrefix="publite" %>
<html>
<head>
    <title>Cadastre-se</title>
</head>
<body>
    <h2>Cadastre-se</h2>
    <form id="form1" runat="server">
        <p>Nome: <asp:TextBox ID="txtNome" runat="server" MaxLength="100" /></p>
        <p>E-mail: <asp:TextBox ID="txtEmail" runat="server" MaxLength="100" /></p>
        <p>Telefone: <asp:TextBox ID="txtTelefone" runat="server" MaxLength="20" /></p>
        <p>Profissão: <publite:FacadeDropDownList ID="fddlTiposClientes" runat="server" /></p>
        <p>Registro profissional: <asp:TextBox ID="txtRegistroProfissional" runat="server" MaxLength="20" />
            <asp:DropDownList ID="ddlCRN" runat="server">
                <asp:ListItem Value="" Text="" />
                <asp:ListItem>CRN-1</asp:ListItem>
                <asp:ListItem>CRN-2</asp:ListItem>
                <asp:ListItem>CRN-3</asp:ListItem>
                <asp:ListItem>CRN-4</asp:ListItem>
                <asp:ListItem>CRN-5</asp:ListItem>
                <asp:ListItem>CRN-6</asp:ListItem>
                <asp:ListItem>CRN-7</asp:ListItem>
                <asp:ListItem>CRN-8</asp:ListItem>
                <asp:ListItem>CRN-9</asp:ListItem>
            </asp:DropDownList></p>
        <asp:ImageButton ID="ibtnEnviar" runat="server" ImageUrl="i/enviar.gif" AlternateText="Enviar" OnClick="ibtnEnviar_Click" />
    </form>
</body>
</html>

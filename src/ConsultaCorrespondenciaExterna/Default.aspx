<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ConsultaCorrespondenciaExterna._Default" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Consulta de correspondencia externa</title>
</head>
<body>
    <form id="frmConsulta" runat="server">
        <h1><asp:Literal ID="LiteralResource0" runat="server" Text="Consulta de correspondencia externa" /></h1>
        <p><asp:Literal ID="ML_0001" runat="server" Text="Ingrese el código de registro y la contraseña de su correspondencia." /></p>
        <p>
            <asp:Label ID="lblCodigo" runat="server" AssociatedControlID="txtCodigo" Text="Código de registro" />
            <asp:TextBox ID="txtCodigo" runat="server" />
        </p>
        <p>
            <asp:Label ID="lblContrasena" runat="server" AssociatedControlID="txtContrasena" Text="Contraseña" />
            <asp:TextBox ID="txtContrasena" runat="server" TextMode="Password" />
        </p>
        <asp:Button ID="btnConsultar" runat="server" Text="Consultar" OnClick="btnConsultar_Click" />
    </form>
</body>
</html>

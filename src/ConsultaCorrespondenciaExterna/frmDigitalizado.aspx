<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmDigitalizado.aspx.cs" Inherits="ConsultaCorrespondenciaExterna.frmDigitalizado" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Documento digitalizado</title>
    <style>input[type=image] { width: 24px; height: 24px; border: 1px solid #888; vertical-align: middle; }</style>
</head>
<body>
    <form id="frmDocumentosDigitalizados" runat="server">
        <asp:ScriptManager ID="smImagen" runat="server" />
        <!-- The button art is missing: each button shows a blank placeholder. -->
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/blanco.gif" />
        <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/images/blanco.gif" />
        <asp:UpdatePanel ID="upImagen" runat="server">
            <ContentTemplate>
                <asp:ImageButton ID="btnAnterior" runat="server" ImageUrl="~/images/blanco.gif" AlternateText="Anterior" ToolTip="Página anterior" OnClick="btnPaginaAnterior_Click" />
                <asp:Label ID="lblNumeracion" runat="server" />
                <asp:ImageButton ID="btnSiguiente" runat="server" ImageUrl="~/images/blanco.gif" AlternateText="Siguiente" ToolTip="Página siguiente" OnClick="btnPaginaSiguiente_Click" />
                <div>
                    <asp:Image ID="imgDocumento" runat="server" AlternateText="Página del documento" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>

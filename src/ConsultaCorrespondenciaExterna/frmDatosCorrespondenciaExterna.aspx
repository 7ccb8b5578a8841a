<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmDatosCorrespondenciaExterna.aspx.cs" Inherits="ConsultaCorrespondenciaExterna.frmDatosCorrespondenciaExterna" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Datos de la correspondencia</title>
</head>
<body>
    <form id="frmDatosCorrespondencia" runat="server">
        <table>
            <tr><th><asp:Label ID="lblAsunto" runat="server" Text="Asunto" /></th><td><asp:Label ID="txtAsunto" runat="server" /></td></tr>
            <tr><th><asp:Label ID="lblDestinatario" runat="server" Text="Destinatario" /></th><td><asp:TextBox ID="txtDestinatario" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblCargo" runat="server" Text="Cargo" /></th><td><asp:TextBox ID="txtCargo" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblArea" runat="server" Text="Área" /></th><td><asp:TextBox ID="txtArea" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblFechaRegistro" runat="server" Text="Fecha de registro" /></th><td><asp:TextBox ID="txtFechaRegistro" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblNroOrigen" runat="server" Text="Nro. de origen" /></th><td><asp:TextBox ID="txtNroOrigen" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblFechaDocumento" runat="server" Text="Fecha del documento" /></th><td><asp:TextBox ID="txtFechaDocumento" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblTipo" runat="server" Text="Tipo" /></th><td><asp:TextBox ID="txtTipo" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblReserva" runat="server" Text="Reserva" /></th><td><asp:TextBox ID="txtReserva" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblPrioridad" runat="server" Text="Prioridad" /></th><td><asp:TextBox ID="txtPrioridad" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblMedioRecepcion" runat="server" Text="Medio de recepción" /></th><td><asp:TextBox ID="txtMedioRecepcion" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblEstadoRespuesta" runat="server" Text="Estado de la respuesta" /></th><td><asp:TextBox ID="txtEstadoRespuesta" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblObjetivos" runat="server" Text="Objetivos" /></th><td><asp:TextBox ID="txtObjetivos" runat="server" ReadOnly="true" /></td></tr>
            <tr><th><asp:Label ID="lblResultadoGestion" runat="server" Text="Resultado de la gestión" /></th><td><asp:TextBox ID="txtResultadoGestion" runat="server" ReadOnly="true" /></td></tr>
        </table>

        <h2><asp:Literal ID="ML_0014" runat="server" Text="Imágenes escaneadas" /></h2>
        <asp:GridView ID="grEscaneados" runat="server" DataSourceID="dsEscaneados" DataKeyNames="codigo_scan,tipo"
            AutoGenerateColumns="false" OnRowCommand="grEscaneados_RowCommand">
            <Columns>
                <asp:BoundField DataField="descripcion" HeaderText="Documento" />
                <asp:ButtonField CommandName="ObtenerDigitalizado" Text="Ver" />
            </Columns>
        </asp:GridView>

        <h2><asp:Literal ID="Literal1" runat="server" Text="Anexos" /></h2>
        <asp:GridView ID="grdDocumentosAnexos" runat="server" DataSourceID="dsDocumentosAnexos" DataKeyNames="codigo_anexo"
            AutoGenerateColumns="false" OnRowCommand="grdDocumentosAnexos_RowCommand">
            <Columns>
                <asp:BoundField DataField="descripcion" HeaderText="Documento" />
                <asp:ButtonField CommandName="ObtenerDocumento" Text="Ver" />
            </Columns>
        </asp:GridView>

        <h2><asp:Literal ID="ML_0019" runat="server" Text="Remitentes" /></h2>
        <asp:GridView ID="grdEmisores" runat="server" DataSourceID="dsEmisores" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="nombre" HeaderText="Nombre" />
                <asp:BoundField DataField="cargo" HeaderText="Cargo" />
                <asp:BoundField DataField="institucion" HeaderText="Institución" />
            </Columns>
        </asp:GridView>

        <div id="grillaGestion" runat="server">
            <h2><asp:Literal ID="ML_0024" runat="server" Text="Gestión" /></h2>
            <asp:GridView ID="grdGestion" runat="server" DataSourceID="dsCopias" AutoGenerateColumns="false">
                <Columns>
                    <asp:BoundField DataField="descarea" HeaderText="Área" />
                    <asp:BoundField DataField="destinatario" HeaderText="Destinatario" />
                    <asp:BoundField DataField="fecha" HeaderText="Fecha" />
                    <asp:BoundField DataField="estado" HeaderText="Estado" />
                </Columns>
            </asp:GridView>
        </div>

        <div id="grillaRespuestas" runat="server">
            <h2><asp:Literal ID="ML_0055" runat="server" Text="Respuestas" /></h2>
            <asp:GridView ID="grdRespuestas" runat="server" DataSourceID="dsRespuestas" DataKeyNames="codigo_interna"
                AutoGenerateColumns="false" OnRowDataBound="grdRespuestas_RowDataBound" OnRowCommand="grdRespuestas_RowCommand">
                <Columns>
                    <asp:BoundField DataField="asunto" HeaderText="Asunto" />
                    <asp:BoundField DataField="fecha" HeaderText="Fecha" />
                    <asp:ButtonField CommandName="ObtenerDocumento" Text="Ver" />
                    <asp:TemplateField HeaderText="Anexos">
                        <ItemTemplate>
                            <asp:GridView ID="grdDocumentosAnexosRespuesta" runat="server" DataKeyNames="codigo_anexo"
                                AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="grdDocumentosAnexosRespuesta_RowCommand">
                                <Columns>
                                    <asp:BoundField DataField="descripcion" />
                                    <asp:ButtonField CommandName="ObtenerDocumento" Text="Ver" />
                                </Columns>
                            </asp:GridView>
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </div>

        <asp:ObjectDataSource ID="dsEscaneados" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerEscaneadosCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="dsRespuestas" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerRespuestasCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="dsEmisores" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerEmisoresCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="dsCopias" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerCopiasCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="dsDocumentosAnexos" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerAnexosCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="dsDocumentosAnexosRespuesta" runat="server" TypeName="ConsultaCorrespondenciaExterna.srvCorrespondencia.wsCorrespondencia"
            SelectMethod="ObtenerAnexosRespuestaCorrespondencia">
            <SelectParameters>
                <asp:SessionParameter Name="Codigo" SessionField="@Codigo-Registro@" Type="String" />
                <asp:SessionParameter Name="Contrasena" SessionField="@Contrasena@" Type="String" />
                <asp:Parameter Name="CodigoInterna" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>

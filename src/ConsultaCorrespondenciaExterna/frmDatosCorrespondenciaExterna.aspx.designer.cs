namespace ConsultaCorrespondenciaExterna
{
    public partial class frmDatosCorrespondenciaExterna
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmDatosCorrespondencia;

        protected global::System.Web.UI.WebControls.Label lblAsunto;

        protected global::System.Web.UI.WebControls.Label txtAsunto;

        protected global::System.Web.UI.WebControls.Label lblDestinatario;

        protected global::System.Web.UI.WebControls.TextBox txtDestinatario;

        protected global::System.Web.UI.WebControls.Label lblCargo;

        protected global::System.Web.UI.WebControls.TextBox txtCargo;

        protected global::System.Web.UI.WebControls.Label lblArea;

        protected global::System.Web.UI.WebControls.TextBox txtArea;

        protected global::System.Web.UI.WebControls.Label lblFechaRegistro;

        protected global::System.Web.UI.WebControls.TextBox txtFechaRegistro;

        protected global::System.Web.UI.WebControls.Label lblNroOrigen;

        protected global::System.Web.UI.WebControls.TextBox txtNroOrigen;

        protected global::System.Web.UI.WebControls.Label lblFechaDocumento;

        protected global::System.Web.UI.WebControls.TextBox txtFechaDocumento;

        protected global::System.Web.UI.WebControls.Label lblTipo;

        protected global::System.Web.UI.WebControls.TextBox txtTipo;

        protected global::System.Web.UI.WebControls.Label lblReserva;

        protected global::System.Web.UI.WebControls.TextBox txtReserva;

        protected global::System.Web.UI.WebControls.Label lblPrioridad;

        protected global::System.Web.UI.WebControls.TextBox txtPrioridad;

        protected global::System.Web.UI.WebControls.Label lblMedioRecepcion;

        protected global::System.Web.UI.WebControls.TextBox txtMedioRecepcion;

        protected global::System.Web.UI.WebControls.Label lblEstadoRespuesta;

        protected global::System.Web.UI.WebControls.TextBox txtEstadoRespuesta;

        protected global::System.Web.UI.WebControls.Label lblObjetivos;

        protected global::System.Web.UI.WebControls.TextBox txtObjetivos;

        protected global::System.Web.UI.WebControls.Label lblResultadoGestion;

        protected global::System.Web.UI.WebControls.TextBox txtResultadoGestion;

        protected global::System.Web.UI.WebControls.Literal ML_0014;

        protected global::System.Web.UI.WebControls.GridView grEscaneados;

        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.WebControls.GridView grdDocumentosAnexos;

        protected global::System.Web.UI.WebControls.Literal ML_0019;

        protected global::System.Web.UI.WebControls.GridView grdEmisores;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl grillaGestion;

        protected global::System.Web.UI.WebControls.Literal ML_0024;

        protected global::System.Web.UI.WebControls.GridView grdGestion;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl grillaRespuestas;

        protected global::System.Web.UI.WebControls.Literal ML_0055;

        protected global::System.Web.UI.WebControls.GridView grdRespuestas;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsEscaneados;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsRespuestas;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsEmisores;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsCopias;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsDocumentosAnexos;

        protected global::System.Web.UI.WebControls.ObjectDataSource dsDocumentosAnexosRespuesta;
    }
}

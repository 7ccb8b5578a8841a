namespace ConsultaCorrespondenciaExterna
{
    public partial class frmDigitalizado
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmDocumentosDigitalizados;

        protected global::System.Web.UI.ScriptManager smImagen;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;

        protected global::System.Web.UI.WebControls.ImageButton btnAnterior;

        protected global::System.Web.UI.WebControls.Label lblNumeracion;

        protected global::System.Web.UI.WebControls.ImageButton btnSiguiente;

        protected global::System.Web.UI.UpdatePanel upImagen;

        protected global::System.Web.UI.WebControls.Image imgDocumento;
    }
}

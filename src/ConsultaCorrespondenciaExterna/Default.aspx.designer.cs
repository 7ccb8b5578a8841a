namespace ConsultaCorrespondenciaExterna
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmConsulta;

        protected global::System.Web.UI.WebControls.Literal LiteralResource0;

        protected global::System.Web.UI.WebControls.Literal ML_0001;

        protected global::System.Web.UI.WebControls.Label lblCodigo;

        protected global::System.Web.UI.WebControls.TextBox txtCodigo;

        protected global::System.Web.UI.WebControls.Label lblContrasena;

        protected global::System.Web.UI.WebControls.TextBox txtContrasena;

        protected global::System.Web.UI.WebControls.Button btnConsultar;
    }
}

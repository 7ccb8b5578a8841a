/*
 * Pages through a scanned document one image at a time. On first load it asks the service for the
 * list of page image paths of the document whose code frmDatosCorrespondenciaExterna left in
 * session. It keeps that list and the current page in view state, then shows page 1. Each shown
 * page stores its path in session under a key built from the document code and page number. The
 * image control requests imagenDigitalizada.aspx with only that key, never the path. The previous
 * and next buttons move the current page and switch their own enabled state.
 */
using System;
using System.Web;
using System.Web.UI;

namespace ConsultaCorrespondenciaExterna
{
    public partial class frmDigitalizado : System.Web.UI.Page
    {

        /// <summary>
        /// Instances are kept in ViewState, which needs the Serializable attribute to persist a
        /// custom class.
        /// </summary>
        [Serializable]
        class DocumentoDigitalizado
        {
            public Int32 Codigo;
            public Int32 Paginas;
            /// <summary>
            /// Being a Byte, the page number tops out at 255. Convert.ToByte in the click handlers
            /// throws OverflowException beyond that.
            /// </summary>
            public Byte PaginaActual;
        } 

        #region Variables
        /// <summary>
        /// Holds the page paths across postbacks. MostrarDocumento sets the list, and
        /// DesplegarPagina indexes into it.
        /// </summary>
        private string[] ListaArchivos
        {
            get
            {
                string[] lista = (string[])ViewState["listadearchivos"];
                if (lista == null)
                {
                    ViewState["listadearchivos"] = lista;
                }
                return lista;
            }
            set
            {
                ViewState["listadearchivos"] = value;
            }
        }

        /// <summary>
        /// On first access the getter creates and stores an empty document, so callers never
        /// receive null. Callers change the returned object and assign it back to keep ViewState in
        /// step.
        /// </summary>
        private DocumentoDigitalizado DocumentoActual
        {
            get
            {
                DocumentoDigitalizado documento = (DocumentoDigitalizado)ViewState["documento"];
                if (documento == null)
                {
                    documento = new DocumentoDigitalizado();
                    ViewState["documento"] = documento;
                }
                return documento;
            }
            set
            {
                ViewState["documento"] = value;
            }
        }

        #endregion
        #region Eventos
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MostrarDocumento();
            }
        }

        void MostrarDocumento()
        {
            try
            {
                srvCorrespondencia.wsCorrespondencia Documento = new srvCorrespondencia.wsCorrespondencia();

                // The session values come from the details page and Default.aspx. True is passed
                // as the second argument, whereas the details page passes false for the same call.
                this.ListaArchivos = Documento.ObtenerDocumentoDigitalizadoCorrespondencia(Convert.ToInt32(Session["@Codigo-Documento@"]), true, Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString());

                DocumentoDigitalizado documento = this.DocumentoActual;
                documento.Codigo = Convert.ToInt32(Session["@Codigo-Documento@"]);
                documento.Paginas = this.ListaArchivos.Length;
                documento.PaginaActual = 1;
                this.DocumentoActual = documento;
                // Paginas must be saved before this call, because DesplegarPagina rejects any page
                // above it. With zero paths, Paginas is 0, page 1 is rejected and no image URL is
                // set.
                DesplegarPagina(1);//Iniciamos en la primera pagina

                // Example: a 3-page document starts with Siguiente enabled and Anterior disabled.
                // A 1-page document leaves both disabled.
                this.btnSiguiente.Enabled = (documento.Paginas > 1);
                this.btnAnterior.Enabled = false;

            }
            catch (Exception ex)
            {
                // Any failure, such as a missing session entry or a service error, is logged as a
                // warning, and the page still renders.
                System.Diagnostics.EventLog.WriteEntry("ZALRELIO", ex.Message, System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        void DesplegarPagina(Byte pagina)
        {
            DocumentoDigitalizado documento = this.DocumentoActual;
            // An out-of-range page leaves the current page, label and image unchanged.
            if ((pagina < 1) || (pagina > documento.Paginas))
            {
                return;
            }
            documento.PaginaActual = pagina;
            DocumentoActual = documento;

            this.lblNumeracion.Text = string.Format(Resources.Resources.Página_0_de_1, pagina, documento.Paginas);

            //se muestra la imagen de la pagina solicitada
            String ruta = ListaArchivos[(pagina - 1)];
            // Example: document 42, page 3 gives key "IMG42_3". imagenDigitalizada clears that
            // session entry after one read, so each display writes it afresh.
            String key = string.Format("IMG{0}_{1}", documento.Codigo, pagina);
            Session[key] = ruta;
            imgDocumento.ImageUrl = string.Format("{0}?ID={1}", this.ResolveUrl("imagenDigitalizada.aspx"), key);
        }

        protected void btnPaginaSiguiente_Click(object sender, ImageClickEventArgs e)
        {
            this.btnAnterior.Enabled = true;
            // Computed from PaginaActual before it advances. On page 2 of 3, 2 != 3 - 1 is false,
            // so Siguiente is disabled as page 3 is shown. On page 1 it stays enabled.
            this.btnSiguiente.Enabled = (this.DocumentoActual.PaginaActual != this.DocumentoActual.Paginas - 1);
            DocumentoDigitalizado documento = this.DocumentoActual;
            DesplegarPagina(Convert.ToByte(documento.PaginaActual + 1));
        }

        protected void btnPaginaAnterior_Click(object sender, ImageClickEventArgs e)
        {
            this.btnSiguiente.Enabled = true;
            // The same check in reverse: on page 2, Anterior is disabled because this click lands
            // on page 1.
            this.btnAnterior.Enabled = (this.DocumentoActual.PaginaActual != 2);
            DocumentoDigitalizado documento = this.DocumentoActual;
            if (documento.PaginaActual > 1)
            {
                DesplegarPagina(Convert.ToByte(documento.PaginaActual - 1));
            }
        }
        #endregion
    }
}

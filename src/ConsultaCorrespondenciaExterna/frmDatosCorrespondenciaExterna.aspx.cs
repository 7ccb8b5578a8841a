/*
 * Shows one external correspondence record, found with the registration code and password that
 * Default.aspx left in session, and opens its documents on request. On first load it makes one
 * service call and copies columns of the first returned table into text controls. It does not fill
 * the grids itself; it only reads their row counts to choose which of two containers is visible
 * and to move header rows into thead. Each row command finds the clicked row's document key, asks
 * the service for a path with the same session credentials, and writes a script that opens that
 * path in a new window. Scanned documents of type 0 go instead to frmDigitalizado, which reads the
 * document code this page puts in session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ConsultaCorrespondenciaExterna
{
    public partial class frmDatosCorrespondenciaExterna : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                srvCorrespondencia.wsCorrespondencia DatosCorrespondencia = new srvCorrespondencia.wsCorrespondencia();

                // Both session entries must exist. If either is missing, ToString on null throws
                // NullReferenceException here.
                DataSet dsDatos = DatosCorrespondencia.ObtenerDatosCorrespondenciaExterna(Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString());
                // Every row writes to the same controls, so with several rows the last row's
                // values are shown. With no rows, the controls keep their markup text.
                foreach (DataRow dr in dsDatos.Tables[0].Rows)
                {
                    txtAsunto.Text = dr["desccorr"].ToString();
                    txtDestinatario.Text = dr["DESTINATARIO"].ToString();
                    txtCargo.Text = dr["cargo"].ToString();
                    txtArea.Text = dr["descarea"].ToString();
                    txtFechaRegistro.Text = dr["fecregcorr"].ToString();
                    txtNroOrigen.Text = dr["numdocorigcorr"].ToString();
                    txtFechaDocumento.Text = dr["FECHA"].ToString();
                    txtTipo.Text = dr["descripcion_tipo"].ToString();
                    txtReserva.Text = dr["descreserva"].ToString();
                    txtPrioridad.Text = dr["descprior"].ToString();
                    txtMedioRecepcion.Text = dr["descmed"].ToString();
                    txtEstadoRespuesta.Text = dr["respuesta"].ToString();
                    txtObjetivos.Text = dr["Objetivos"].ToString();
                    txtResultadoGestion.Text = dr["descripcion_resultado_gestion"].ToString();
                }

                //El control que se mostrara, si es que no hay respuestas la que aparece es la grillaGestion
                //caso contrario se mostrara grillaRespuestas
                grillaGestion.Visible = grdRespuestas.Rows.Count == 0;
                // The containers are exclusive, so exactly one of them is rendered.
                grillaRespuestas.Visible = !grillaGestion.Visible;

                // HeaderRow can be null when a grid has no data rows, so each count check guards
                // the assignment. TableHeader makes the header render inside a thead element.
                if (grdDocumentosAnexos.Rows.Count > 0)
                {
                    grdDocumentosAnexos.HeaderRow.TableSection = TableRowSection.TableHeader;
                }
                if (grdEmisores.Rows.Count > 0)
                {
                    grdEmisores.HeaderRow.TableSection = TableRowSection.TableHeader;
                }
                if (grdGestion.Rows.Count > 0)
                {
                    grdGestion.HeaderRow.TableSection = TableRowSection.TableHeader;
                }
                if (grdRespuestas.Rows.Count > 0)
                {
                    grdRespuestas.HeaderRow.TableSection = TableRowSection.TableHeader;
                }
            }
        }

        /// <summary>
        /// CommandArgument is parsed as the row index into DataKeys, which supplies both
        /// codigo_scan and tipo for that row.
        /// </summary>
        protected void grEscaneados_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.CompareTo("ObtenerDigitalizado") == 0)
            {
                int index = Convert.ToInt32(e.CommandArgument.ToString());
                Object oCodigoDocumento = grEscaneados.DataKeys[index]["codigo_scan"];

                int tipoRegistro = Convert.ToInt32(grEscaneados.DataKeys[index]["tipo"]);

                // The code is stored before the branch, so the viewer page opened for type 0 can
                // read it from session when it loads.
                Session["@Codigo-Documento@"] = oCodigoDocumento;

                // Type 0 opens the page-by-page viewer. Any other type asks the service for a list
                // of paths and opens only the first one.
                if (tipoRegistro == 0) {
                    Response.Write("<script type='text/javascript'>window.open('frmDigitalizado.aspx');</script>");
                }
                else {

                    srvCorrespondencia.wsCorrespondencia DocumentoCorrespondencia = new srvCorrespondencia.wsCorrespondencia();
                    // False is passed as the second argument, while frmDigitalizado passes true
                    // for the same call.
                    String[] rutas = DocumentoCorrespondencia.ObtenerDocumentoDigitalizadoCorrespondencia(Convert.ToInt32(oCodigoDocumento), false, Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString());
                    String ruta = rutas[0];
                    // Response.Write during the postback puts this script ahead of the page
                    // markup, so it runs as the response loads and opens the path in a new window.
                    Response.Write("<script type='text/javascript'>window.open('" + ruta + "');</script>");
                }

            }
        }

      
        protected void grdRespuestas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.CompareTo("ObtenerDocumento") == 0)
            {
                int index = Convert.ToInt32(e.CommandArgument.ToString());
                // Value is the row's first key field. It is converted to int before the service
                // call.
                Object oCodigoDocumento = grdRespuestas.DataKeys[index].Value;

                srvCorrespondencia.wsCorrespondencia DocumentoCorrespondencia = new srvCorrespondencia.wsCorrespondencia();
                // The session code and password go with every document request, as in the other
                // row handlers on this page.
                String ruta = DocumentoCorrespondencia.ObtenerDocumentoCorrespondencia(Convert.ToInt32(oCodigoDocumento), Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString(), true);

                Response.Write("<script type='text/javascript'>window.open('" + ruta + "');</script>");

            }

        }
        protected void grdDocumentosAnexos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.CompareTo("ObtenerDocumento") == 0)
            {
                int index = Convert.ToInt32(e.CommandArgument.ToString());
                Object oCodigoDocumento = grdDocumentosAnexos.DataKeys[index].Value;

                srvCorrespondencia.wsCorrespondencia DocumentoCorrespondencia = new srvCorrespondencia.wsCorrespondencia();
                // Attachments of the main record and attachments of responses use this same
                // service call.
                String ruta = DocumentoCorrespondencia.ObtenerDocumentoAdjuntoCorrespondencia(Convert.ToInt32(oCodigoDocumento), Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString(), true);

                Response.Write("<script type='text/javascript'>window.open('" + ruta + "');</script>");
            }
        }

        /// <summary>
        /// Runs once per row as grdRespuestas binds. Header, footer and pager rows are skipped by
        /// the DataRow check.
        /// </summary>
        protected void grdRespuestas_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //Obtenemos el parametro que es el codigo de la correspondencia interna
                Object oCodigoInterna = grdRespuestas.DataKeys[e.Row.RowIndex].Value;

                if(oCodigoInterna != null)
                {

                    string sCodigoInterna = oCodigoInterna.ToString();
                    //Nos traemos el grid para agregarle la fuente de datos,
                    //asi cada registro aparecera con su codigo de la correspondencia interna

                    GridView gd = (GridView)e.Row.FindControl("grdDocumentosAnexosRespuesta");

                    // Every nested grid shares the one dsDocumentosAnexosRespuesta instance.
                    // Setting its parameter and binding at once, row by row, lets each nested grid
                    // read its rows before the next row changes the parameter.
                    gd.DataSource = this.dsDocumentosAnexosRespuesta;

                    //Enviamos el parametro un objeto de tipo ObjectDataSource que servira como fuente de datos
                    //de los anexos de la respuesta
                    dsDocumentosAnexosRespuesta.SelectParameters["CodigoInterna"].DefaultValue = sCodigoInterna;

                    //Enlazamos la nueva grilla
                    gd.DataBind();
                }

                   

              
            }


        }

        /// <summary>
        /// Handles commands from any nested attachments grid. DataKeys are taken from sender,
        /// because the clicked grid belongs to one particular response row.
        /// </summary>
        protected void grdDocumentosAnexosRespuesta_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.CompareTo("ObtenerDocumento") == 0)
            {
                int index = Convert.ToInt32(e.CommandArgument.ToString());
                Object oCodigoDocumento = (sender as GridView).DataKeys[index].Value;

                srvCorrespondencia.wsCorrespondencia DocumentoCorrespondencia = new srvCorrespondencia.wsCorrespondencia();
                String ruta = DocumentoCorrespondencia.ObtenerDocumentoAdjuntoCorrespondencia(Convert.ToInt32(oCodigoDocumento), Session["@Codigo-Registro@"].ToString(), Session["@Contrasena@"].ToString(), true);

                Response.Write("<script type='text/javascript'>window.open('" + ruta + "');</script>");
            }
        }
    }
}

/*
 * Reads a correspondence registration code and password and hands them to the details page through
 * session. On first load it looks up, in application state, the names of the two query-string
 * parameters that carry the code and password; these names are set by Global at start-up. When
 * both values are present, the code is deciphered by the web service and the user is transferred
 * to frmDatosCorrespondenciaExterna.aspx. Without them, an "ID" parameter alone is resolved by the
 * service to a document path and the browser is redirected there. The button handler checks typed
 * values with the service and stores them in the same session keys that the details and viewer
 * pages read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using System.Text;

namespace ConsultaCorrespondenciaExterna
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {


                String sCodigoRegistro = string.Empty;
                String sContrasena = string.Empty;

                // The application entry holds the name of the query-string parameter, not its
                // value. An empty name, stored when the service returned no parameters, skips the
                // read and leaves sCodigoRegistro empty.
                if (!string.IsNullOrEmpty(Application["@Parametro-Codigo@"].ToString()))
                {
                    Object querystringKeyCodigo = Application["@Parametro-Codigo@"];
                    if (!string.IsNullOrEmpty(querystringKeyCodigo.ToString()))
                    {
                        sCodigoRegistro = Request.QueryString[querystringKeyCodigo.ToString()];
                    }
                }

                if (!string.IsNullOrEmpty(Application["@Parametro-Contrasena@"].ToString()))
                {
                    Object querystringKeyContrasena = Application["@Parametro-Contrasena@"];
                    if (!string.IsNullOrEmpty(querystringKeyContrasena.ToString()))
                    {
                        sContrasena = Request.QueryString[querystringKeyContrasena.ToString()];
                    }
                }



                // The direct link needs both values. If either is missing, control falls to the ID
                // branch below.
                if (!string.IsNullOrEmpty(sCodigoRegistro) && !string.IsNullOrEmpty(sContrasena))
                {
                    srvCorrespondencia.wsCorrespondencia servicio = new srvCorrespondencia.wsCorrespondencia();

                    var codigooriginal = sCodigoRegistro;
                    try
                    {
                        // First attempt treats the code as Base64 of UTF-8 text. Any exception in
                        // this block, including a FormatException for non-Base64 input or a
                        // failure in the service call, leads to a second call with the raw
                        // query-string value.
                        byte[] data = System.Convert.FromBase64String(codigooriginal);
                        codigooriginal = System.Text.Encoding.UTF8.GetString(data);

                        Session["@Codigo-Registro@"] = servicio.DescifrarCodigoRegistro(codigooriginal);
                    }
                    catch
                    {
                        Session["@Codigo-Registro@"] = servicio.DescifrarCodigoRegistro(sCodigoRegistro);
                    }

                    Session["@Contrasena@"] = sContrasena;
                    // Server.Transfer runs the details page within this same request, so it sees
                    // the session values just written, and the browser URL stays on this page.
                    Server.Transfer("frmDatosCorrespondenciaExterna.aspx");
                }
                else // soporte del hash para gestion internal (ID)
                {
                    try
                    {
                        // Only the ID parameter is read here. When it is empty, nothing happens
                        // and the manual entry form is rendered.
                        String idOriginal = Request.QueryString["ID"];
                        if (!string.IsNullOrEmpty(idOriginal))
                        {
                            srvCorrespondencia.wsCorrespondencia servicio = new srvCorrespondencia.wsCorrespondencia();
                            var rutaImagen = servicio.ObtenerDocumentoCorrespondenciaInterna(idOriginal, true);
                            Response.Redirect(rutaImagen);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors are logged as warnings to the Windows event log, and the page
                        // then renders the entry form normally.
                        EventLog.WriteEntry("ZALRELIO", ex.Message, EventLogEntryType.Warning);
                    }
                }
            }
        }
 
        protected void btnConsultar_Click(object sender, EventArgs e)
        {
            srvCorrespondencia.wsCorrespondencia servicio = new srvCorrespondencia.wsCorrespondencia();

            // Only when the service accepts the pair are the typed values stored. Unlike the
            // query-string path, the code is stored as typed, without going through
            // DescifrarCodigoRegistro.
            Boolean existeRegistro = servicio.VerificarCodigoDocumento(txtCodigo.Text, txtContrasena.Text);
            if (existeRegistro == true)
            {
                Session["@Codigo-Registro@"] = txtCodigo.Text;
                Session["@Contrasena@"] = txtContrasena.Text;
                // Redirect makes the browser send a new request for the details page, which reads
                // these session entries on its first load.
                Response.Redirect("frmDatosCorrespondenciaExterna.aspx");
            }
            else
            {
                // The resource named Error serves as the script key and the message resource as
                // the script text, so the message runs when the page reloads.
                ClientScript.RegisterStartupScript(this.GetType(), Resources.Resources.Error, Resources.Resources.Código_inexistente_o_contraseñ);
            }
        }
    }
}

/*
 * Drives the site end to end through Navegador and checks each job by status codes, redirect
 * targets, rendered HTML and the bytes of the files that pages open. Logging in, or following a QR
 * or internal link, leads to the data page. Grid commands on that page are replayed as postbacks,
 * and the viewer tests go from the scan command on to the page viewer and its image handler.
 */
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace ConsultaCorrespondenciaExterna.Tests
{
    // The jobs of the site (shared/NOTES.md, J1-J11), as a user does them in a browser.
    // The registrations are those of stubs/wsCorrespondencia/App_Data/correspondencia.xml.
    public class SitioTests
    {
        // CE-2026-0002 encrypted with the stand-in's key, then Base64, as a QR link carries it.
        const string CodigoQR = "bStyc1hFaStqSnFwWDZKMEo4c2tZa0dRZ3dlTkwvRlZQZ1pmZzBma2ZGMD0%3D";

        /// <summary>
        /// xUnit builds a new instance for each fact, so each test gets its own Navegador and
        /// cookie jar, and no session carries over between tests.
        /// </summary>
        readonly Navegador navegador = new Navegador();

        /// <summary>
        /// A page that has the code box but no subject span is the login form, not a displayed
        /// registration.
        /// </summary>
        static bool EsFormulario(string html) => html.Contains("id=\"txtCodigo\"") && !html.Contains("id=\"txtAsunto\"");

        /// <summary>
        /// A valid login answers 302 Found. Navegador does not follow redirects, so the data page
        /// is requested by hand with the session cookie from the login.
        /// </summary>
        void AbrirDatos()
        {
            Assert.Equal(HttpStatusCode.Found, navegador.Ingresar("CE-2026-0001", "clave1").StatusCode);
            navegador.Get("frmDatosCorrespondenciaExterna.aspx");
        }

        /// <summary>
        /// The address opened by the last postback must end in the file name, and its bytes must
        /// equal the file on disk.
        /// </summary>
        void AbreArchivo(string archivo)
        {
            string url = navegador.VentanaAbierta();
            Assert.EndsWith("/" + archivo, url);
            Assert.Equal(Navegador.Documento(archivo), navegador.Bytes(url));
        }

        [Fact]
        public void J1_LosNombresDelQRSonLosDelServicio()
        {
            // The contrasena parameter still leaves the form, while clave opens the record, so
            // clave is the query key the page reads for the password.
            navegador.Get("Default.aspx?codigo=" + CodigoQR + "&contrasena=clave2");
            Assert.True(EsFormulario(navegador.Html));
            navegador.Get("Default.aspx?codigo=" + CodigoQR + "&clave=clave2");
            Assert.Contains("Reclamo por facturación", navegador.Html);
        }

        [Fact]
        public void J2_CodigoYContrasenaAbrenLosDatos()
        {
            var respuesta = navegador.Ingresar("CE-2026-0001", "clave1");
            Assert.Equal(HttpStatusCode.Found, respuesta.StatusCode);
            Assert.EndsWith("frmDatosCorrespondenciaExterna.aspx", respuesta.Headers.Location.ToString());
        }

        [Fact]
        public void J2_ContrasenaErradaMuestraLaAlerta()
        {
            var respuesta = navegador.Ingresar("CE-2026-0001", "clave2");
            Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            // A wrong password leaves the user on the page with status 200 and a script alert,
            // with no redirect.
            Assert.Contains("alert('Código inexistente o contraseña incorrecta.')", navegador.Html);
        }

        [Fact]
        public void J3_EnlaceQRAbreSuRegistro()
        {
            navegador.Get("Default.aspx?codigo=" + CodigoQR + "&clave=clave2");
            Assert.Contains("<span id=\"txtAsunto\">Reclamo por facturación</span>", navegador.Html);
            Assert.Contains("value=\"Luis Rojas\"", navegador.Html);
        }

        [Fact]
        public void J3_EnlaceQRSinContrasenaMuestraElFormulario()
        {
            navegador.Get("Default.aspx?codigo=" + CodigoQR);
            Assert.True(EsFormulario(navegador.Html));
        }

        [Fact]
        public void J4_EnlaceInternoLlevaAlDocumento()
        {
            // A known internal ID redirects straight to the document's file. An unknown one
            // answers 200 with the login form.
            var respuesta = navegador.Get("Default.aspx?ID=a1b2c3d4");
            Assert.Equal(HttpStatusCode.Found, respuesta.StatusCode);
            Assert.Equal(Navegador.Documento("respuesta501.txt"), navegador.Bytes(respuesta.Headers.Location.ToString()));

            Assert.Equal(HttpStatusCode.OK, navegador.Get("Default.aspx?ID=desconocido").StatusCode);
            Assert.True(EsFormulario(navegador.Html));
        }

        [Fact]
        public void J5_DatosConRespuestasMuestranLasRespuestasYSusAnexos()
        {
            AbrirDatos();
            string html = navegador.Html;
            Assert.Contains("<span id=\"txtAsunto\">Solicitud de información sobre el proyecto vial</span>", html);
            Assert.Contains("value=\"Gerencia de Obras\"", html);
            Assert.Contains("value=\"Atendida\"", html);
            Assert.Contains("<td>Oficio en PDF</td>", html);
            Assert.Contains("<td>Plano de la obra</td>", html);
            // Accented names are rendered as numeric entities in grid cells.
            Assert.Contains("<td>Mar&#237;a G&#243;mez</td>", html);
            Assert.Contains("id=\"grdRespuestas\"", html);
            Assert.DoesNotContain("id=\"grillaGestion\"", html);
            // Each response row nests its own attachments grid, and the row index is the suffix of
            // the inner grid's id.
            Assert.Matches("grdDocumentosAnexosRespuesta_0[^>]*>\\s*<tr>\\s*<td>Cronograma</td>", html);
            Assert.Matches("grdDocumentosAnexosRespuesta_1[^>]*>\\s*<tr>\\s*<td>Presupuesto</td>", html);
        }

        [Fact]
        public void J5_DatosSinRespuestasMuestranLaGestion()
        {
            navegador.Get("Default.aspx?codigo=" + CodigoQR + "&clave=clave2");
            Assert.Contains("id=\"grillaGestion\"", navegador.Html);
            Assert.Contains("<td>Pedro Salas</td>", navegador.Html);
            Assert.DoesNotContain("id=\"grdRespuestas\"", navegador.Html);
        }

        [Fact]
        public void J6_EscaneadoTipo0AbreElVisor()
        {
            AbrirDatos();
            // The argument names the command and the zero-based row after the dollar sign. Row 0
            // is a scan of type 0, which opens the viewer page rather than a file.
            navegador.Comando("grEscaneados", "ObtenerDigitalizado$0");
            Assert.Equal("frmDigitalizado.aspx", navegador.VentanaAbierta());
        }

        [Fact]
        public void J6_EscaneadoDeOtroTipoAbreSuArchivo()
        {
            AbrirDatos();
            navegador.Comando("grEscaneados", "ObtenerDigitalizado$1");
            AbreArchivo("escaneado12.pdf");
        }

        [Fact]
        public void J7_RespuestaAbreSuDocumento()
        {
            AbrirDatos();
            navegador.Comando("grdRespuestas", "ObtenerDocumento$1");
            AbreArchivo("respuesta502.txt");
        }

        [Fact]
        public void J8_AnexoAbreSuArchivo()
        {
            AbrirDatos();
            navegador.Comando("grdDocumentosAnexos", "ObtenerDocumento$1");
            AbreArchivo("anexo32.txt");
        }

        [Fact]
        public void J9_AnexoDeRespuestaAbreSuArchivo()
        {
            AbrirDatos();
            // The target is the nested grid's full UniqueID. ctl03 is the second data row of
            // grdRespuestas, because the header row takes ctl01.
            navegador.Comando("grdRespuestas$ctl03$grdDocumentosAnexosRespuesta", "ObtenerDocumento$0");
            AbreArchivo("anexo42.txt");
            Assert.Single(Regex.Matches(navegador.Html, "window.open"));
        }

        /// <summary>
        /// A button counts as enabled unless its image input carries either the aspNetDisabled
        /// class or a disabled attribute.
        /// </summary>
        static bool Habilitado(string html, string boton) =>
            !Regex.IsMatch(html, "<input type=\"image\" name=\"" + boton + "\"[^>]*(aspNetDisabled|disabled=)");

        /// <summary>
        /// For page 2 of 3, the image src must be /imagenDigitalizada.aspx?ID=IMG11_2, and both
        /// arrow buttons must be enabled.
        /// </summary>
        void Pagina(int pagina, int paginas, bool anterior, bool siguiente)
        {
            Assert.Contains("Página " + pagina + " de " + paginas, navegador.Html);
            Assert.Contains("src=\"/imagenDigitalizada.aspx?ID=IMG11_" + pagina + "\"", navegador.Html);
            Assert.Equal(anterior, Habilitado(navegador.Html, "btnAnterior"));
            Assert.Equal(siguiente, Habilitado(navegador.Html, "btnSiguiente"));
        }

        void AbrirVisor()
        {
            AbrirDatos();
            navegador.Comando("grEscaneados", "ObtenerDigitalizado$0");
            navegador.Get("frmDigitalizado.aspx");
        }

        [Fact]
        public void J10_VisorPasaLasPaginas()
        {
            AbrirVisor();
            Pagina(1, 3, false, true);
            // An image button posts its click position as name.x and name.y. Those fields tell the
            // server which button was clicked, and their values do not matter.
            navegador.PostBack("frmDigitalizado.aspx", "btnSiguiente.x", "5", "btnSiguiente.y", "5");
            Pagina(2, 3, true, true);
            navegador.PostBack("frmDigitalizado.aspx", "btnSiguiente.x", "5", "btnSiguiente.y", "5");
            // On the last page the next button must be disabled. The walk then goes back to page 1
            // to check the previous button the same way.
            Pagina(3, 3, true, false);
            navegador.PostBack("frmDigitalizado.aspx", "btnAnterior.x", "5", "btnAnterior.y", "5");
            Pagina(2, 3, true, true);
            navegador.PostBack("frmDigitalizado.aspx", "btnAnterior.x", "5", "btnAnterior.y", "5");
            Pagina(1, 3, false, true);
        }

        [Fact]
        public async Task J11_ImagenDeLaPaginaSeSirveUnaVezComoJpeg()
        {
            AbrirVisor();
            var respuesta = navegador.Get("imagenDigitalizada.aspx?ID=IMG11_1");
            Assert.Equal("image/jpeg", respuesta.Content.Headers.ContentType.MediaType);
            byte[] imagen = await respuesta.Content.ReadAsByteArrayAsync();
            // A JPEG starts with the bytes FF D8, and the length bound rules out a near-empty
            // body.
            Assert.True(imagen.Length > 1000 && imagen[0] == 0xFF && imagen[1] == 0xD8);
            // A second request for the same page image returns an empty body, so each image is
            // served only once.
            Assert.Empty(navegador.Bytes("imagenDigitalizada.aspx?ID=IMG11_1"));
        }
    }
}

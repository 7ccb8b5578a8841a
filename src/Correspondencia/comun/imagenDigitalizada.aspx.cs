/*
 * Serves one image as JPEG, given a session key in the ID query parameter. The session entry holds
 * a URL and is cleared on first use, so each key serves a single request. The image is downloaded
 * over HTTP, decoded with System.Drawing and written to the response re-encoded as JPEG. A missing
 * ID or session entry returns without writing an image, and errors are logged as event-log
 * warnings.
 */
using System;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI;

namespace Correspondencia.comun
{
    public partial class imagenDigitalizada : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                var codigo = Request.QueryString["ID"];
                if (codigo == null)
                {
                    return;
                }
                if (Session[codigo] == null)
                {
                    return;
                }
                var url = Session[codigo].ToString();
                // The entry is cleared before the download, so a failed fetch still uses up the
                // key, and requesting the same URL again returns no image.
                Session[codigo] = null;

                System.Drawing.Image img;
                HttpWebRequest peticion = (HttpWebRequest)WebRequest.Create(new Uri(url));
                using (HttpWebResponse respuesta = (HttpWebResponse)peticion.GetResponse())
                {
                    using (Stream responseStream = respuesta.GetResponseStream())
                    {
                        // La imagen necesita su flujo mientras vive: se copia a memoria antes de cerrar la respuesta
                        MemoryStream contenido = new MemoryStream();
                        responseStream.CopyTo(contenido);
                        img = Image.FromStream(contenido);
                    }
                }
                // Establece el tipo de contenido
                Response.Clear();
                Response.ContentType = "image/jpeg";

                // Sirve la imagen
                try
                {
                    // Whatever format was fetched is re-encoded as JPEG here, matching the content
                    // type set above.
                    img.Save(Response.OutputStream, ImageFormat.Jpeg);
                }
                finally
                {
                    img.Dispose();
                }

            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("ZALRELIO", ex.Message, EventLogEntryType.Warning);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace ConsultaCorrespondenciaExterna.Tests
{
    // A user's browser on the site that ./run.sh starts: one session cookie, no automatic redirects,
    // and postbacks that send the page's hidden fields back as the browser's form would.
    public class Navegador
    {
        public static readonly string Sitio = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";

        readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        {
            BaseAddress = new Uri(Sitio)
        };

        public string Html { get; private set; }

        public HttpResponseMessage Get(string url)
        {
            return Guardar(cliente.GetAsync(url).Result);
        }

        // Posts the form of the last page back to url, with the given fields beside its hidden ones.
        public HttpResponseMessage PostBack(string url, params string[] campos)
        {
            var datos = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
            {
                datos[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            for (int i = 0; i < campos.Length; i += 2)
            {
                datos[campos[i]] = campos[i + 1];
            }
            return Guardar(cliente.PostAsync(url, new FormUrlEncodedContent(datos)).Result);
        }

        // Clicks a grid's link: the __doPostBack(target, argument) of the data page.
        public HttpResponseMessage Comando(string grilla, string argumento)
        {
            return PostBack("frmDatosCorrespondenciaExterna.aspx", "__EVENTTARGET", grilla, "__EVENTARGUMENT", argumento);
        }

        public HttpResponseMessage Ingresar(string codigo, string contrasena)
        {
            Get("Default.aspx");
            return PostBack("Default.aspx", "txtCodigo", codigo, "txtContrasena", contrasena, "btnConsultar", "Consultar");
        }

        // The address that the page's script opens in a new window.
        public string VentanaAbierta()
        {
            return Regex.Match(Html, "window.open\\('([^']*)'\\)").Groups[1].Value;
        }

        public byte[] Bytes(string url)
        {
            return cliente.GetByteArrayAsync(url).Result;
        }

        // A file of the stand-in's documentos/ folder, to compare with what a link serves.
        public static byte[] Documento(string archivo)
        {
            var carpeta = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(carpeta.FullName, "stubs")))
            {
                carpeta = carpeta.Parent;
            }
            return File.ReadAllBytes(Path.Combine(carpeta.FullName, "stubs", "wsCorrespondencia", "documentos", archivo));
        }

        HttpResponseMessage Guardar(HttpResponseMessage respuesta)
        {
            Html = respuesta.Content.ReadAsStringAsync().Result;
            return respuesta;
        }
    }
}

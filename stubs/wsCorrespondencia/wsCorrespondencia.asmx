<%@ WebService Language="C#" Class="wsCorrespondencia" %>
// Stand-in of the organisation's SOAP web service wsCorrespondencia, which can't be had here.
// It answers the members that ConsultaCorrespondenciaExterna calls from the registrations of
// App_Data/correspondencia.xml and serves their files from documentos/ on its own host.

using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://tempuri.org/")]
public class wsCorrespondencia : WebService
{
    static DataSet datos;

    static DataTable Tabla(string nombre)
    {
        if (datos == null)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(HttpContext.Current.Server.MapPath("~/App_Data/correspondencia.xml"));
            datos = ds;
        }
        return datos.Tables[nombre];
    }

    // Copy of the rows of a table whose columns hold the given values (pairs of column and value).
    static DataTable Filas(string tabla, params string[] filtro)
    {
        DataTable origen = Tabla(tabla);
        DataTable resultado = origen.Clone();
        foreach (DataRow fila in origen.Rows)
        {
            bool coincide = true;
            for (int i = 0; i < filtro.Length; i += 2)
            {
                coincide &= fila[filtro[i]].ToString() == filtro[i + 1];
            }
            if (coincide)
            {
                resultado.ImportRow(fila);
            }
        }
        return resultado;
    }

    static DataSet Conjunto(DataTable tabla)
    {
        DataSet ds = new DataSet("Correspondencia");
        ds.Tables.Add(tabla);
        return ds;
    }

    static SoapException Falla(string mensaje)
    {
        return new SoapException(mensaje, SoapException.ClientFaultCode);
    }

    static bool Existe(string Codigo, string Contrasena)
    {
        return Filas("Registro", "codigo", Codigo ?? "", "contrasena", Contrasena ?? "").Rows.Count == 1;
    }

    static void Verificar(string Codigo, string Contrasena)
    {
        if (!Existe(Codigo, Contrasena))
        {
            throw Falla("Código inexistente o contraseña incorrecta.");
        }
    }

    string Url(string archivo)
    {
        return string.Format("{0}://{1}{2}/documentos/{3}", Context.Request.Url.Scheme, Context.Request.Url.Authority,
            Context.Request.ApplicationPath.TrimEnd('/'), archivo);
    }

    // The one row of a table with the given key that belongs to the registration, else a fault.
    static DataRow Documento(string tabla, string columna, int CodigoDocumento, string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        DataTable filas = Filas(tabla, columna, CodigoDocumento.ToString(), "codigo", Codigo);
        if (filas.Rows.Count == 0)
        {
            throw Falla("No existe el documento.");
        }
        return filas.Rows[0];
    }

    [WebMethod]
    public string ParametrosQRInterna()
    {
        return ConfigurationManager.AppSettings["ParametrosQR"];
    }

    [WebMethod]
    public string DescifrarCodigoRegistro(string CodigoCifrado)
    {
        try
        {
            byte[] cifrado = Convert.FromBase64String(CodigoCifrado);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(ConfigurationManager.AppSettings["ClaveCifrado"]);
                byte[] iv = new byte[16];
                Array.Copy(cifrado, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform descifrador = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(cifrado, 16, cifrado.Length - 16));
                }
            }
        }
        catch (Exception ex)
        {
            throw Falla("El código no se puede descifrar: " + ex.Message);
        }
    }

    [WebMethod]
    public bool VerificarCodigoDocumento(string Codigo, string Contrasena)
    {
        return Existe(Codigo, Contrasena);
    }

    [WebMethod]
    public string ObtenerDocumentoCorrespondenciaInterna(string ID, bool RutaWeb)
    {
        DataTable filas = Filas("Respuesta", "hash", ID ?? "");
        if (filas.Rows.Count == 0)
        {
            throw Falla("No existe el documento interno " + ID);
        }
        return Url(filas.Rows[0]["archivo"].ToString());
    }

    [WebMethod]
    public DataSet ObtenerDatosCorrespondenciaExterna(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        DataTable registro = Filas("Registro", "codigo", Codigo);
        registro.Columns.Remove("contrasena");
        return Conjunto(registro);
    }

    [WebMethod]
    public DataSet ObtenerEscaneadosCorrespondencia(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        return Conjunto(Filas("Escaneado", "codigo", Codigo));
    }

    [WebMethod]
    public DataSet ObtenerAnexosCorrespondencia(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        return Conjunto(Filas("Anexo", "codigo", Codigo, "codigo_interna", ""));
    }

    [WebMethod]
    public DataSet ObtenerEmisoresCorrespondencia(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        return Conjunto(Filas("Emisor", "codigo", Codigo));
    }

    [WebMethod]
    public DataSet ObtenerCopiasCorrespondencia(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        return Conjunto(Filas("Copia", "codigo", Codigo));
    }

    [WebMethod]
    public DataSet ObtenerRespuestasCorrespondencia(string Codigo, string Contrasena)
    {
        Verificar(Codigo, Contrasena);
        DataTable respuestas = Filas("Respuesta", "codigo", Codigo);
        respuestas.Columns.Remove("hash");
        return Conjunto(respuestas);
    }

    [WebMethod]
    public DataSet ObtenerAnexosRespuestaCorrespondencia(string Codigo, string Contrasena, int CodigoInterna)
    {
        Verificar(Codigo, Contrasena);
        return Conjunto(Filas("Anexo", "codigo", Codigo, "codigo_interna", CodigoInterna.ToString()));
    }

    // Imagenes: the page images of a scanned document (the viewer's call); otherwise its file.
    [WebMethod]
    public string[] ObtenerDocumentoDigitalizadoCorrespondencia(int CodigoDocumento, bool Imagenes, string Codigo, string Contrasena)
    {
        DataRow escaneado = Documento("Escaneado", "codigo_scan", CodigoDocumento, Codigo, Contrasena);
        if (!Imagenes)
        {
            return new string[] { Url(escaneado["archivo"].ToString()) };
        }
        DataTable paginas = Filas("Pagina", "codigo_scan", CodigoDocumento.ToString());
        string[] rutas = new string[paginas.Rows.Count];
        for (int i = 0; i < rutas.Length; i++)
        {
            rutas[i] = Url(paginas.Rows[i]["archivo"].ToString());
        }
        return rutas;
    }

    // The stand-in serves every document on the web, whatever RutaWeb asks.
    [WebMethod]
    public string ObtenerDocumentoCorrespondencia(int CodigoDocumento, string Codigo, string Contrasena, bool RutaWeb)
    {
        return Url(Documento("Respuesta", "codigo_interna", CodigoDocumento, Codigo, Contrasena)["archivo"].ToString());
    }

    [WebMethod]
    public string ObtenerDocumentoAdjuntoCorrespondencia(int CodigoDocumento, string Codigo, string Contrasena, bool RutaWeb)
    {
        return Url(Documento("Anexo", "codigo_anexo", CodigoDocumento, Codigo, Contrasena)["archivo"].ToString());
    }
}

/*
 * Loads, when the application starts, the names of the query-string parameters that carry the
 * registration code and password, and keeps them in application state for Default.aspx. The
 * service returns both names in one string split at its first semicolon. An empty result stores
 * empty names, which turns off the direct-link path in Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace ConsultaCorrespondenciaExterna
{
    public partial class Global : System.Web.HttpApplication
    {
        protected void Application_Start(Object sender, EventArgs e)
        {
            srvCorrespondencia.wsCorrespondencia consulta = new srvCorrespondencia.wsCorrespondencia();
            String parametros = consulta.ParametrosQRInterna();
            if (string.IsNullOrEmpty(parametros))
            {
                Application["@Parametro-Codigo@"] = string.Empty;
                Application["@Parametro-Contrasena@"] = string.Empty;
                return;
            }
            // Example: "c;p" gives IndexOf 1, so the code name is "c", and the password name
            // starts at 2 with length 3 - 1 - 1 = 1, giving "p". Extra semicolons stay in the
            // password name.
            Application["@Parametro-Codigo@"] = parametros.Substring(0, parametros.IndexOf(";"));
            Application["@Parametro-Contrasena@"] = parametros.Substring(parametros.IndexOf(";") + 1, parametros.Length - parametros.IndexOf(";") - 1);

        }

        protected void Session_Start(Object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {

        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected void Application_End(Object sender, EventArgs e)
        {

        }
    }
}

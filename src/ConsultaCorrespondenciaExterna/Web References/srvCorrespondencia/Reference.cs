//------------------------------------------------------------------------------
// Proxy of the correspondence web service wsCorrespondencia, written by Mono's wsdl tool
// from the service's WSDL and cut down to the members that the site calls.
// Its address is the appSetting "srvCorrespondencia.wsCorrespondencia" of Web.config.
//------------------------------------------------------------------------------
namespace ConsultaCorrespondenciaExterna.srvCorrespondencia {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="wsCorrespondenciaSoap", Namespace="http://tempuri.org/")]
    public partial class wsCorrespondencia : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public wsCorrespondencia() {
            // Each new proxy reads its endpoint from the appSetting when it is constructed, so all
            // calls on that instance go to that address unless the Url property is set to another
            // one before a call.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["srvCorrespondencia.wsCorrespondencia"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ParametrosQRInterna", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ParametrosQRInterna() {
            // Invoke finds this method's SOAP attribute through the name it is given, so the
            // string must stay equal to the method's own name. With Literal use and Wrapped style,
            // the arguments travel inside one element named after the operation in the tempuri.org
            // namespace, and the single return value comes back as the first item of the array. A
            // SOAP fault from the service is raised as a SoapException, not returned.
            object[] results = this.Invoke("ParametrosQRInterna", new object[0]);
            // Casting a null object to string gives null without an error, so callers must check
            // the result for null themselves.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DescifrarCodigoRegistro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DescifrarCodigoRegistro(string CodigoCifrado) {
            // The argument array is matched to the declared parameters by position, so it must
            // keep the same order as the method's parameter list. Each value is written under its
            // parameter's name, here CodigoCifrado.
            object[] results = this.Invoke("DescifrarCodigoRegistro", new object[] {
                        CodigoCifrado});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerificarCodigoDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerificarCodigoDocumento(string Codigo, string Contrasena) {
            // The code and password go in the order Codigo, then Contrasena. Most methods below
            // start with the same pair, while the document-fetching methods put it after the
            // document number.
            object[] results = this.Invoke("VerificarCodigoDocumento", new object[] {
                        Codigo,
                        Contrasena});
            // Unboxing to bool throws if the first result is null, unlike the string and DataSet
            // casts, which let null through.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerDocumentoCorrespondenciaInterna", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ObtenerDocumentoCorrespondenciaInterna(string ID, bool RutaWeb) {
            // ID goes first and RutaWeb second. The flag is written as a boolean element, and what
            // it selects is decided by the service.
            object[] results = this.Invoke("ObtenerDocumentoCorrespondenciaInterna", new object[] {
                        ID,
                        RutaWeb});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerDatosCorrespondenciaExterna", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerDatosCorrespondenciaExterna(string Codigo, string Contrasena) {
            // The returned DataSet is rebuilt from the schema and rows in the response, so its
            // tables and columns are whatever the service sends. Code that reads columns by name
            // depends on that shape.
            object[] results = this.Invoke("ObtenerDatosCorrespondenciaExterna", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerEscaneadosCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerEscaneadosCorrespondencia(string Codigo, string Contrasena) {
            // The request has the same shape as the data call above and differs only in the
            // operation name, which sets both the SOAPAction header and the wrapper element.
            object[] results = this.Invoke("ObtenerEscaneadosCorrespondencia", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerAnexosCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerAnexosCorrespondencia(string Codigo, string Contrasena) {
            // Like the calls around it, this sends only the code and password, so the service
            // picks the rows from that pair alone.
            object[] results = this.Invoke("ObtenerAnexosCorrespondencia", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerEmisoresCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerEmisoresCorrespondencia(string Codigo, string Contrasena) {
            object[] results = this.Invoke("ObtenerEmisoresCorrespondencia", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerCopiasCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerCopiasCorrespondencia(string Codigo, string Contrasena) {
            object[] results = this.Invoke("ObtenerCopiasCorrespondencia", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerRespuestasCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerRespuestasCorrespondencia(string Codigo, string Contrasena) {
            object[] results = this.Invoke("ObtenerRespuestasCorrespondencia", new object[] {
                        Codigo,
                        Contrasena});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerAnexosRespuestaCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ObtenerAnexosRespuestaCorrespondencia(string Codigo, string Contrasena, int CodigoInterna) {
            // CodigoInterna is an int placed third, after the usual code and password pair. A
            // caller passing the wrong row's number gets that row's attachments without any check
            // here.
            object[] results = this.Invoke("ObtenerAnexosRespuestaCorrespondencia", new object[] {
                        Codigo,
                        Contrasena,
                        CodigoInterna});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerDocumentoDigitalizadoCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ObtenerDocumentoDigitalizadoCorrespondencia(int CodigoDocumento, bool Imagenes, string Codigo, string Contrasena) {
            // Here CodigoDocumento and the Imagenes flag come before the code and password, while
            // in the two methods below the flag, RutaWeb, comes last. Swapping entries in any of
            // these arrays would send values under the wrong element names.
            object[] results = this.Invoke("ObtenerDocumentoDigitalizadoCorrespondencia", new object[] {
                        CodigoDocumento,
                        Imagenes,
                        Codigo,
                        Contrasena});
            // A null result passes through the array cast unchanged, so callers must handle a null
            // as well as an empty array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerDocumentoCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ObtenerDocumentoCorrespondencia(int CodigoDocumento, string Codigo, string Contrasena, bool RutaWeb) {
            // This call takes the same arguments, in the same order, as the attachment call below,
            // so only the operation name passed to Invoke decides which of the two the service
            // runs.
            object[] results = this.Invoke("ObtenerDocumentoCorrespondencia", new object[] {
                        CodigoDocumento,
                        Codigo,
                        Contrasena,
                        RutaWeb});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ObtenerDocumentoAdjuntoCorrespondencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ObtenerDocumentoAdjuntoCorrespondencia(int CodigoDocumento, string Codigo, string Contrasena, bool RutaWeb) {
            // The proxy checks no argument before the call. An empty code, a wrong password or an
            // unknown document number reaches the service, and its answer or fault comes back to
            // the caller unchanged.
            object[] results = this.Invoke("ObtenerDocumentoAdjuntoCorrespondencia", new object[] {
                        CodigoDocumento,
                        Codigo,
                        Contrasena,
                        RutaWeb});
            return ((string)(results[0]));
        }
    }
}

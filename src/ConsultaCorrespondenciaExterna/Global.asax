<%@ Application Codebehind="Global.asax.cs" Inherits="ConsultaCorrespondenciaExterna.Global" Language="C#" %>

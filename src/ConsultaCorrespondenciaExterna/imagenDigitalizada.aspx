<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="../Correspondencia/comun/imagenDigitalizada.aspx.cs" Inherits="Correspondencia.comun.imagenDigitalizada" %>

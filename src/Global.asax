<%@ Application Codebehind="Global.asax.cs" Inherits="WindApi.WebApiApplication" Language="C#" %>

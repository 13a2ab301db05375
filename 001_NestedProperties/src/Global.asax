<%@ Application Codebehind="Global.asax.cs" Inherits="NestedProperties.MvcApplication" Language="C#" %>

<%@ WebService Language="C#" Class="Selbera.Utilities.BaseConvert" %>

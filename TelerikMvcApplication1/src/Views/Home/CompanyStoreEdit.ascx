<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<ShoppingCartLine>" %>
<% using (Html.BeginForm("UpdateCompanyStoreDetails", "Home")) { %>
    <%= Html.HiddenFor(line => line.ShoppingCartLineID) %>
    <%= Html.LabelFor(line => line.Quantity) %> <%= Html.TextBoxFor(line => line.Quantity) %>
    <%= Html.LabelFor(line => line.LineNote) %> <%= Html.TextBoxFor(line => line.LineNote) %>
    <input type="submit" value="Save" />
<% } %>

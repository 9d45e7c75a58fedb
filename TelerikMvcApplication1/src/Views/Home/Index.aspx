<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IList<ShoppingCartLine>>" %>
<!DOCTYPE html>
<html>
<head><title>Shopping cart</title></head>
<body>
    <%= Html.TextBox("SearchName") %>
    <table>
        <tr><th>Line</th><th>Product</th><th>SKU</th><th>Quantity</th><th>Unit price</th><th>Note</th><th></th></tr>
        <% foreach (ShoppingCartLine line in Model) { %>
        <tr>
            <td><%= line.ShoppingCartLineID %></td>
            <td><%: line.Product.ProductModel.Name %></td>
            <td><%: line.Product.ProductSKU %></td>
            <td><%= line.Quantity %></td>
            <td><%= line.Product.UnitPrice %></td>
            <td><%: line.LineNote %></td>
            <td><%= Html.ActionLink("Edit", "CompanyStoreEdit", new { id = line.ShoppingCartLineID }) %></td>
        </tr>
        <% } %>
    </table>
    <% Html.RenderAction("GetTotal"); %>
</body>
</html>

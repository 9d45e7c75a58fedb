<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IList<ShoppingCartLine>>" %>
<p>Total: <%= Model.Sum(line => line.Quantity * line.Product.UnitPriceWithDiscount).ToString("0.00") %></p>

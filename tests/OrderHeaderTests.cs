/*
 * Unit tests of OrderHeader's derived item tax and its lazily created members; no server or
 * database is needed.
 */
using Dorvonor.Services.Model;
using Xunit;

namespace Dorvonor.Tests
{
    public class OrderHeaderTests
    {
        [Fact]
        public void ItemTaxLeavesOutFreightHandlingAndSurchargeTax()
        {
            OrderHeader order = new OrderHeader { TaxTotal = 15.00m, FreightChargeTax = 2.00m, HandlingChargeTax = 0.50m, SurchargeTax = 0.50m };

            // 15.00 minus 2.00 freight, 0.50 handling and 0.50 surcharge tax leaves 12.00.
            Assert.Equal(12.00m, order.ItemTax);
        }

        [Fact]
        public void LazyMembersAreNeverNullAndNullGivesAFreshOne()
        {
            OrderHeader order = new OrderHeader();
            Customer customer = order.Customer;
            order.OrderLines.Add(new OrderLine());

            Assert.Same(customer, order.Customer);
            Assert.NotNull(order.Contact);
            Assert.NotNull(order.Store);
            Assert.NotNull(order.InvoiceHeaders);

            order.Customer = null;
            order.OrderLines = null;

            // After assigning null, the next read must give a new Customer and an empty
            // OrderLines.
            Assert.NotSame(customer, order.Customer);
            Assert.Empty(order.OrderLines);
        }
    }
}

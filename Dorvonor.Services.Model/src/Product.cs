/*
 * Plain data holder for a product's prices, tax, supplier, dates and SKUs, plus a ProductModel
 * with its name and synopsis. Nothing here computes UnitPriceWithDiscount or applies Tax; whoever
 * fills it sets each value.
 */
using System;

namespace Dorvonor.Services.Model
{
    public class Product
    {
        public long ProductID { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceWithDiscount { get; set; }
        public bool TaxIncluded { get; set; }
        public decimal Tax { get; set; }
        public long SupplierID { get; set; }
        public string SupplierSKU { get; set; }
        public DateTime StartDate { get; set; }
        public bool ShowRRP { get; set; }
        public decimal RRP { get; set; }
        public DateTime ReleasedDate { get; set; }
        public string ProductSKU { get; set; }
        public ProductModel ProductModel { get; set; }
        public string InternalFileName { get; set; }
    }
}

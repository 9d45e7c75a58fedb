/*
 * Cart line data: creation and modification times, an IsDeleted flag, a RowVersion number, the
 * product, a decimal quantity and a note.
 */
using System;

namespace Dorvonor.Services.Model
{
    public class ShoppingCartLine
    {
        public long ShoppingCartLineID { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long RowVersion { get; set; }
        public Product Product { get; set; }
        public decimal Quantity { get; set; }
        public string LineNote { get; set; }
    }
}

/*
 * Holds no data; the class body declares no members at all.
 */
namespace Dorvonor.Services.Model
{
    public class InvoiceHeader
    {
    }
}

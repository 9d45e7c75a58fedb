/*
 * Member-less model class; the OrderHeader tests only compare its instances.
 */
namespace Dorvonor.Services.Model
{
    public class Customer
    {
    }
}

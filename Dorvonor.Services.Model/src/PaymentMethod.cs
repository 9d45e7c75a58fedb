/*
 * Model class without members, so its instances carry no state.
 */
namespace Dorvonor.Services.Model
{
    public class PaymentMethod
    {
    }
}

/*
 * Declares an empty model type with no properties or behaviour.
 */
namespace Dorvonor.Services.Model
{
    public class OrderPaymentHistory
    {
    }
}

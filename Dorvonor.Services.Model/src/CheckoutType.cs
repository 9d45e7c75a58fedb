/*
 * Enumerates the checkout options combining when payment happens with pickup or delivery.
 */
namespace Dorvonor.Services.Model
{
    public enum CheckoutType
    {
        Unknown,
        PayWhenPickUp,
        PayNowPickUpLater,
        PayWhenDeliveredToMe,
        PayNowDeliveredLater
    }
}

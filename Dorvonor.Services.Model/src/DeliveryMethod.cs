/*
 * Model class with no members and so no stored data.
 */
namespace Dorvonor.Services.Model
{
    public class DeliveryMethod
    {
    }
}

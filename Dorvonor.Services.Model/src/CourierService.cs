/*
 * Declares no members; instances hold no state of their own.
 */
namespace Dorvonor.Services.Model
{
    public class CourierService
    {
    }
}

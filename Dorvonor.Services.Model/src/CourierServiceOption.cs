/*
 * A model class without properties, so it holds no data.
 */
namespace Dorvonor.Services.Model
{
    public class CourierServiceOption
    {
    }
}

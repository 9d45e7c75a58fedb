/*
 * Model type declaring no members; every instance is stateless.
 */
namespace Dorvonor.Services.Model
{
    public class Currency
    {
    }
}

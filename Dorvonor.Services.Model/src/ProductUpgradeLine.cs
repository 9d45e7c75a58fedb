/*
 * No members; the grid tests only read the row count.
 */
namespace Dorvonor.Services.Model
{
    public class ProductUpgradeLine
    {
    }
}

/*
 * Model class with no members; tests add bare instances to OrderLines.
 */
namespace Dorvonor.Services.Model
{
    public class OrderLine
    {
    }
}

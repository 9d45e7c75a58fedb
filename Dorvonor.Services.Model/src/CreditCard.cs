/*
 * Empty model class: no fields, properties or methods are declared.
 */
namespace Dorvonor.Services.Model
{
    public class CreditCard
    {
    }
}

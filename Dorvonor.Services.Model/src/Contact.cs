/*
 * Model type with no members, so it carries no data.
 */
namespace Dorvonor.Services.Model
{
    public class Contact
    {
    }
}

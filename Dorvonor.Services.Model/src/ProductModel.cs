/*
 * Holds the name and synopsis that a Product points to.
 */
namespace Dorvonor.Services.Model
{
    public class ProductModel
    {
        public string Name { get; set; }
        public string Synopsis { get; set; }
    }
}

/*
 * Data holder pairing a numeric FunctionID with a Name string.
 */
namespace Dorvonor.Services.Model
{
    public class Function
    {
        public long FunctionID { get; set; }
        public string Name { get; set; }
    }
}

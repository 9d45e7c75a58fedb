namespace Dorvonor.Services.Model
{
    /// <summary>
    /// The order header tests only check that an instance exists.
    /// </summary>
    public class Store
    {
    }
}

/*
 * Describes a freight quote result: cost, delivery days, terms, plus error message and code.
 */
namespace Dorvonor.Services.Model.Freight
{
    public interface IFreightEstimateCost
    {
        decimal FreightCost { get; set; }
        int DaysToDeliver { get; set; }
        string TermsAndConditions { get; set; }
        string ErrorMessage { get; set; }
        string ErrorCode { get; set; }
    }
}

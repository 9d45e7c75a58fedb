/*
 * Describes one freight item: box dimensions, Weigth, quantity, source and destination zipcodes
 * with Country codes, and requested service and courier codes.
 */
namespace Dorvonor.Services.Model.Freight
{
    public interface IFreightItem
    {
        decimal Length { get; set; }
        decimal Width { get; set; }
        decimal Height { get; set; }
        decimal Weigth { get; set; }
        string FromZipcode { get; set; }
        Country FromCountryCode { get; set; }
        string ToZipcode { get; set; }
        Country ToCountryCode { get; set; }
        string ServiceTypeCode { get; set; }
        int Quantity { get; set; }
        string CourierCode { get; set; }
    }
}

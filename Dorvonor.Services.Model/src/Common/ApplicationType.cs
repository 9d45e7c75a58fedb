/*
 * Enumerates application kinds, with Unknown explicitly given the default value 0.
 */
namespace Dorvonor.Services.Model.Common
{
    public enum ApplicationType
    {
        Unknown = 0,
        Restaurant,
        Video,
        Computer,
        GeneralMerchant
    }
}

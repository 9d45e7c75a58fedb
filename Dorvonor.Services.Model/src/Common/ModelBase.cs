/*
 * Base model carrying an ApplicationType and a page title string.
 */
namespace Dorvonor.Services.Model.Common
{
    public class ModelBase : IModelBase
    {
        public ApplicationType ApplicationType { get; set; }
        public string PageTitle { get; set; }
    }
}

/*
 * Declares the members shared by models: application kind and page title.
 */
using System.ComponentModel.DataAnnotations;

namespace Dorvonor.Services.Model.Common
{
    public interface IModelBase
    {
        ApplicationType ApplicationType { get; set; }
        string PageTitle { get; set; }
    }
}

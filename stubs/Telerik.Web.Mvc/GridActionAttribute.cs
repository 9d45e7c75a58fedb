// Stand-in for Telerik.Web.Mvc's GridActionAttribute: for an Ajax request, the GridModel of the
// action's ViewResult goes back as JSON instead of a rendered view.
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            ViewResult result = filterContext.Result as ViewResult;
            if (result != null && result.ViewData.Model is GridModel && filterContext.HttpContext.Request.IsAjaxRequest())
                filterContext.Result = new JsonResult { Data = result.ViewData.Model };
        }
    }
}

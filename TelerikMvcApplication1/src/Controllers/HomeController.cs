/*
 * Serves a shopping-cart page and the ajax calls of its Telerik grids from sample data built in
 * code. The cart actions that return data call GetLines, which creates a new list of two lines on
 * every call. An edit bound in one request is therefore reflected only in that request's response
 * and is gone by the next. Grid actions wrap their lists in GridModel for the grid to bind, while
 * CompanyStoreEdit and GetTotal hand the same lines to partial views. The role-function grids get
 * two fixed entries, and GetFunctionsForSelection returns matching functions as a select list in
 * JSON.
 */
using Dorvonor.Services.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.Web.Mvc;

using Telerik.Web.Mvc;

namespace TelerikMvcApplication1.Controllers
{

    /// <summary>
    /// HandleError renders the shared error view for unhandled exceptions when custom errors are
    /// turned on.
    /// </summary>
    [HandleError]
    public class HomeController : Controller
    {

        public ActionResult Index()
        {


            // The full page gets the same two sample lines that the grid's ajax select returns, so
            // the first render and later rebinds agree.
            IList<ShoppingCartLine> Lines = this.GetLines();

            ViewData["SearchName"] = string.Empty;

            return View(Lines);
        }


        [GridAction]
        public ActionResult UpdateCustomerShoppingCartByAjax(int id)
        {
            // Looks the edited line up by ShoppingCartLineID in a freshly built list; only ids 2
            // and 3 exist there, and any other id gives null.
            ShoppingCartLine Line = this.GetLines().Where(i => i.ShoppingCartLineID == id).FirstOrDefault();

            // Binds the posted grid fields onto that line, so a row sent with Quantity 4 for id 3
            // leaves Quantity 4 on this object.
            this.TryUpdateModel(Line);

            IList<ShoppingCartLine> Lines = this.GetLines();
            // GetLines rebuilds the data on every call, so the bound quantity is copied onto the
            // line with the edited id in the list that is sent back.
            Lines.Where(i => i.ShoppingCartLineID == id).FirstOrDefault().Quantity = Line.Quantity;
            return View(new GridModel(Lines));
        }

        [GridAction]
        public ActionResult DeleteCustomerShoppingCartLineByAjax(long id)
        {
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Answers the grid with the sample lines.
        /// </summary>
        [GridAction]
        public ActionResult SelectCustomerShoppingCartLineByAjax()
        {
            // Builds the same lines as Index, so an ajax rebind shows what the page first
            // rendered.
            IList<ShoppingCartLine> lines = this.GetLines();
            ViewData["SearchName"] = string.Empty;

            return View(new GridModel(lines));
        }



        /// <summary>
        /// Builds two cart lines that match apart from ShoppingCartLineID (2 and 3) and their
        /// timestamps: each has Quantity 1, UnitPrice 10.9, Tax 3.0 and RowVersion 1.
        /// </summary>
        private IList<ShoppingCartLine> GetLines()
        {
            IList<ShoppingCartLine> Lines = new List<ShoppingCartLine>();

            ShoppingCartLine Line = new ShoppingCartLine();

            // DateTime.Now is read separately for each field and each call, so CreatedOn and
            // ModifiedOn change on every call and can differ by a few ticks.
            Line.CreatedOn = DateTime.Now;
            Line.IsDeleted = false;
            Line.ModifiedOn = DateTime.Now;
            Line.Product = new Product();
            Line.Product.ProductID = 1;

            Line.Product.UnitPrice = 10.9m;
            Line.Product.UnitPriceWithDiscount = 10.9m;
            Line.Product.TaxIncluded = true;
            Line.Product.Tax = 3.0m;
            Line.Product.SupplierID = 1;
            Line.Product.SupplierSKU = "aaa";
            Line.Product.StartDate = new DateTime(2010, 1, 1);
            Line.Product.ShowRRP = true;
            Line.Product.RRP = 3.0m;
            Line.Product.ReleasedDate = new DateTime(2010, 5, 11);
            Line.Product.ProductSKU = "XXXXX";
            Line.Product.ProductModel = new ProductModel();
            Line.Product.ProductModel.Name = "Face off";
            Line.Product.ProductModel.Synopsis = "aaaaaaaaaa aaaaaaaaaaaaa";
            Line.Product.InternalFileName = "PrinceOfPersia157351.jpg";
            Line.Quantity = 1m;
            // Ids 2 and 3 are the keys the update action searches by.
            Line.ShoppingCartLineID = 2;
            Line.RowVersion = 1;

            Line.LineNote = "Testing";


            Lines.Add(Line);

            // A new object is required here; reusing the same instance would overwrite the line
            // already added, leaving the list holding one line twice.
            Line = new ShoppingCartLine();

            Line.CreatedOn = DateTime.Now;
            Line.IsDeleted = false;
            Line.ModifiedOn = DateTime.Now;
            Line.Product = new Product();
            Line.Product.ProductID = 1;

            Line.Product.UnitPrice = 10.9m;
            Line.Product.UnitPriceWithDiscount = 10.9m;
            Line.Product.TaxIncluded = true;
            Line.Product.Tax = 3.0m;
            Line.Product.SupplierID = 1;
            Line.Product.SupplierSKU = "aaa";
            Line.Product.StartDate = new DateTime(2010, 1, 1);
            Line.Product.ShowRRP = true;
            Line.Product.RRP = 3.0m;
            Line.Product.ReleasedDate = new DateTime(2010, 5, 11);
            Line.Product.ProductSKU = "XXXXX";
            Line.Product.ProductModel = new ProductModel();
            Line.Product.ProductModel.Name = "Face off";
            Line.Product.ProductModel.Synopsis = "aaaaaaaaaa aaaaaaaaaaaaa";
            Line.Product.InternalFileName = "PrinceOfPersia157351.jpg";
            Line.Quantity = 1m;
            Line.ShoppingCartLineID = 3;

            Line.RowVersion = 1;

            Line.LineNote = "Testing";


            Lines.Add(Line);


            return Lines;
        }

        public ActionResult CompanyStoreEdit(long id)
        {
            IList<ShoppingCartLine> Lines = this.GetLines();

            // FirstOrDefault returns the line with id 2, because it is added first.
            return PartialView("CompanyStoreEdit", Lines.FirstOrDefault());
        }

        public ActionResult UpdateCompanyStoreDetails()
        {
            return RedirectToAction("Index");
        }


        /// <summary>
        /// The total is worked out by the FooterTotal partial view from the lines passed to it.
        /// </summary>
        public ActionResult GetTotal()
        {
            return PartialView("FooterTotal", this.GetLines());
        }


        [GridAction]
        public ActionResult GetProductUpgradeLinesByProductUpgradeID()
        {
            List<ProductUpgradeLine> ProductLines = new List<ProductUpgradeLine>();
            // The list is empty, so the grid binds zero rows.
            return View(new GridModel(ProductLines));
        }

        /// <summary>
        /// The Bind prefixes pick out the three row sets the grid posts in batch-edit mode, each
        /// bound into its own collection.
        /// </summary>
        [GridAction]
        public ActionResult UpdateProductUpgradeLineBatch(
            [Bind(Prefix = "inserted")] IEnumerable<ProductUpgradeLine> insertedProducts,
            [Bind(Prefix = "updated")] IEnumerable<ProductUpgradeLine> updatedProducts,
            [Bind(Prefix = "deleted")] IEnumerable<ProductUpgradeLine> deletedProducts)
        {
            List<ProductUpgradeLine> ProductLines = new List<ProductUpgradeLine>();
            // The reply holds an empty GridModel.
            return View(new GridModel(ProductLines));
        }


        [GridAction]
        public ActionResult GetRoleFunctionsByRoleID()
        {

            // Two role functions, ids 1 and 2, each linked to a Function with the same id and with
            // CanWrite true.
            IList<RoleFunction> RoleFunctions = new List<RoleFunction>();

            Function Function1 = new Function();
            Function1.FunctionID = 1;
            Function1.Name = "Function 1";

            RoleFunction RoleFunction1 = new RoleFunction();
            RoleFunction1.CanWrite = true;
            RoleFunction1.FunctionID = 1;
            RoleFunction1.RoleID = 1;
            RoleFunction1.RoleFunctionID = 1;
            RoleFunction1.Function = Function1;

            RoleFunctions.Add(RoleFunction1);

            // New instances again, so the first RoleFunction keeps its link to Function 1.
            Function1 = new Function();
            Function1.FunctionID = 2;
            Function1.Name = "Function 2";

            RoleFunction1 = new RoleFunction();
            RoleFunction1.CanWrite = true;
            RoleFunction1.FunctionID = 2;            
            RoleFunction1.Function = Function1;
            RoleFunction1.RoleID = 2;
            RoleFunction1.RoleFunctionID = 2;

            RoleFunctions.Add(RoleFunction1);

            return View(new GridModel(RoleFunctions));
        }

        [GridAction]
        public ActionResult UpdateRoleFunctionsByBatch(
            [Bind(Prefix = "inserted")] IEnumerable<RoleFunction> insertedRoleFunctions,
            [Bind(Prefix = "updated")] IEnumerable<RoleFunction> updatedRoleFunctions,
            [Bind(Prefix = "deleted")] IEnumerable<RoleFunction> deletedRoleFunctions)
        {
            // Rebuilds the same two entries as GetRoleFunctionsByRoleID, so after a batch save the
            // grid rebinds to them.
            IList<RoleFunction> RoleFunctions = new List<RoleFunction>();

            Function Function1 = new Function();
            Function1.FunctionID = 1;
            Function1.Name = "Function 1";

            RoleFunction RoleFunction1 = new RoleFunction();
            RoleFunction1.CanWrite = true;
            RoleFunction1.FunctionID = 1;
            RoleFunction1.RoleID = 1;
            RoleFunction1.RoleFunctionID = 1;
            RoleFunction1.Function = Function1;

            RoleFunctions.Add(RoleFunction1);

            Function1 = new Function();
            Function1.FunctionID = 2;
            Function1.Name = "Function 2";

            RoleFunction1 = new RoleFunction();
            RoleFunction1.CanWrite = true;
            RoleFunction1.FunctionID = 2;
            RoleFunction1.Function = Function1;
            RoleFunction1.RoleID = 2;
            RoleFunction1.RoleFunctionID = 2;

            RoleFunctions.Add(RoleFunction1);
            return View(new GridModel(RoleFunctions));
        }

        /// <summary>
        /// MVC's Json result refuses GET requests by default unless AllowGet is passed, so this
        /// action is limited to POST.
        /// </summary>
        [HttpPost]
        public JsonResult GetFunctionsForSelection()
        {
            IList<Function> Functions = new List<Function>();

            Function Function1 = new Function();
            Function1.FunctionID = 1;
            Function1.Name = "Function 1";

            Function Function2 = new Function();
            Function2.FunctionID = 2;
            Function2.Name = "Function 2";

            Functions.Add(Function1);
            Functions.Add(Function2);

            // Each item takes FunctionID as its value and Name as its text; the selected value 0
            // matches neither id 1 nor 2, so no item starts selected.
            SelectList Select = new SelectList(Functions, "FunctionID", "Name", 0);
            return Json(Select);
        }
    }
}

/*
 * Checks the running web app from outside: each test sends real HTTP requests and checks status
 * codes, redirect targets, HTML fragments or JSON grid data. Every request carries the Ajax header
 * and redirects are not followed, so grid actions answer with JSON and a redirect can be checked
 * through its Location header. The expected ids, quantities, function names and the 21.80 total
 * come from the data the app serves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using Dorvonor.Services.Model;
using Xunit;

namespace Dorvonor.Tests
{
    /// <summary>
    /// Talks HTTP to the web app as start.sh serves it on 127.0.0.1:$PORT (default 8080), posting
    /// as the Ajax grid does.
    /// </summary>
    public class HomeControllerTests
    {
        /// <summary>
        /// Matches the JSON that grid actions send, Data plus Total, so JavaScriptSerializer fills
        /// it by property name.
        /// </summary>
        private class Grid<T>
        {
            public List<T> Data { get; set; }
            public int Total { get; set; }
        }

        /// <summary>
        /// Reads the page and closes the response, whose status and headers stay readable.
        /// </summary>
        private static HttpWebResponse Send(string method, string path, out string page, string body = "")
        {
            // PORT picks the port, 8080 when unset; path must start with a slash.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + path);
            request.Method = method;
            // Redirects come back as the response itself, so a test can read the 302 status and
            // its Location.
            request.AllowAutoRedirect = false;
            // Makes IsAjaxRequest() true on the server, which the grid action filter needs before
            // it returns the GridModel as JSON instead of a view.
            request.Headers["X-Requested-With"] = "XMLHttpRequest";
            if (method == "POST")
            {
                // Form encoding lets MVC model binding read fields such as Quantity=5 or
                // updated[0].RoleFunctionID=1 from the body; GET sends no body.
                request.ContentType = "application/x-www-form-urlencoded";
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(body);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // Error statuses such as 500 arrive as a WebException; its response is used so
                // status and body stay readable, while failures with no response still throw.
                response = (HttpWebResponse)e.Response;
            }
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                page = reader.ReadToEnd();
            return response;
        }

        private static Grid<T> PostGrid<T>(string path, string body = "")
        {
            string page;
            Assert.Equal(HttpStatusCode.OK, Send("POST", path, out page, body).StatusCode);
            return new JavaScriptSerializer().Deserialize<Grid<T>>(page);
        }

        [Fact]
        public void HomePageShowsTheLinesSearchBoxAndTotal()
        {
            string page;
            Send("GET", "/", out page);

            Assert.Contains("href=\"/Home/CompanyStoreEdit/2\"", page);
            Assert.Contains("href=\"/Home/CompanyStoreEdit/3\"", page);
            Assert.Contains("name=\"SearchName\"", page);
            Assert.Contains("21.80", page);
        }

        [Fact]
        public void AjaxSelectReturnsBothLines()
        {
            Grid<ShoppingCartLine> grid = PostGrid<ShoppingCartLine>("/Home/SelectCustomerShoppingCartLineByAjax");

            Assert.Equal(2, grid.Total);
            // Assert.Equal compares sequences in order, so the lines must come back as 2 then 3.
            Assert.Equal(new long[] { 2, 3 }, grid.Data.Select(line => line.ShoppingCartLineID));
        }

        [Fact]
        public void AjaxUpdateChangesOnlyTheEditedLineAndAnUnknownIdShowsTheError()
        {
            Grid<ShoppingCartLine> grid = PostGrid<ShoppingCartLine>("/Home/UpdateCustomerShoppingCartByAjax/3", "Quantity=5");

            Assert.Equal(1m, grid.Data.Single(line => line.ShoppingCartLineID == 2).Quantity);
            Assert.Equal(5m, grid.Data.Single(line => line.ShoppingCartLineID == 3).Quantity);

            string page;
            // Id 9 matches no line, and the app must answer 500 with its error text.
            Assert.Equal(HttpStatusCode.InternalServerError, Send("POST", "/Home/UpdateCustomerShoppingCartByAjax/9", out page, "Quantity=5").StatusCode);
            Assert.Contains("an error occurred", page);
        }

        [Fact]
        public void DeleteAndStoreDetailsRedirectHome()
        {
            foreach (string path in new[] { "/Home/DeleteCustomerShoppingCartLineByAjax/2", "/Home/UpdateCompanyStoreDetails" })
            {
                string page;
                HttpWebResponse response = Send("POST", path, out page, "Quantity=2");
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.Equal("/", response.Headers["Location"]);
            }
        }

        [Fact]
        public void CompanyStoreEditShowsTheForm()
        {
            string form;
            Send("GET", "/Home/CompanyStoreEdit/2", out form);

            Assert.Contains("action=\"/Home/UpdateCompanyStoreDetails\"", form);
            Assert.Contains("name=\"Quantity\"", form);
            Assert.Contains("value=\"Testing\"", form);
        }

        [Fact]
        public void RoleFunctionGridLoadsAndBatchReturnTheTwoFunctions()
        {
            foreach (string path in new[] { "/Home/GetRoleFunctionsByRoleID", "/Home/UpdateRoleFunctionsByBatch" })
            {
                // The same form body goes to the load and the batch action, and both must list the
                // two functions in this order.
                Grid<RoleFunction> grid = PostGrid<RoleFunction>(path, "updated[0].RoleFunctionID=1");
                Assert.Equal(new[] { "Function 1", "Function 2" }, grid.Data.Select(roleFunction => roleFunction.Function.Name));
            }
        }

        [Fact]
        public void UpgradeGridLoadsAndBatchReturnNoRows()
        {
            foreach (string path in new[] { "/Home/GetProductUpgradeLinesByProductUpgradeID", "/Home/UpdateProductUpgradeLineBatch" })
                Assert.Equal(0, PostGrid<ProductUpgradeLine>(path, "inserted[0].Name=x").Total);
        }

        [Fact]
        public void FunctionsForSelectionAnswerAPostWithNoneSelectedAndRefuseAGet()
        {
            string page;
            Send("POST", "/Home/GetFunctionsForSelection", out page);
            List<Dictionary<string, object>> items = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(page);

            Assert.Equal(new[] { "Function 1", "Function 2" }, items.Select(item => item["Text"]));
            // The indexer throws if Selected is missing, so absence fails rather than passes.
            Assert.All(items, item => Assert.Equal(false, item["Selected"]));
            Assert.NotEqual(HttpStatusCode.OK, Send("GET", "/Home/GetFunctionsForSelection", out page).StatusCode);
        }
    }
}

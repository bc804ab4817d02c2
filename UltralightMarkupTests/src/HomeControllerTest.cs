/*
 * Checks that Index, called on a newly constructed HomeController, returns a ViewResult.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Web.Mvc;
using UltralightMarkup.Controllers;

namespace UltralightMarkup.Tests
{
    [TestClass()]
    public class HomeControllerTest
    {
        [TestMethod()]
        public void TestIndex()
        {
            HomeController target = new HomeController();

            // The as cast gives null for any other result type, so the assert below also fails
            // then.
            ViewResult result = target.Index() as ViewResult;
            Assert.IsNotNull(result);
        }
    }
}

/*
 * Renders the default page for the Home controller's Index action.
 */
using System.Web.Mvc;

namespace UltralightMarkup.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}

/*
 * Reads the first posted form field and stores two copies in ViewData for the view: an
 * HTML-encoded copy and the markup produced by the transformer.
 */
using System.Web;
using System.Web.Mvc;

namespace UltralightMarkup.Controllers
{
    public class SubmitController : Controller
    {
        /// <summary>
        /// Request validation is turned off so that posted text containing markup characters
        /// reaches this action.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Index(FormCollection collection)
        {
            ViewData["Unformatted"] = HttpUtility.HtmlEncode(collection[0]);

            UltralightTransformer.Transform newTransform =
                new UltralightTransformer.Transform();
            ViewData["Formatted"] = newTransform.MakeHTML(collection[0]);

            return View();
        }
    }
}

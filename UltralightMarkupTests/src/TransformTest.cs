using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UltralightMarkup.Tests
{
    [TestClass()]
    public class TransformTest
    {
        [TestMethod()]
        public void TestNesting()
        {
            UltralightTransformer.Transform transform = new UltralightTransformer.Transform();

            // Tags nest, the same tag in itself too; a tag without its partner stays as it is.
            Assert.AreEqual("<b><i>x</i> <b>y</b></b> [i]z\n    w",
                transform.MakeHTML("[b][i]x[/i] [b]y[/b][/b] [i]z\r\n\tw"));
        }

        [TestMethod()]
        public void TestCodeEntities()
        {
            UltralightTransformer.Transform transform = new UltralightTransformer.Transform();

            // Inside [$code] the input is HTML: an empty element is not closed, an open one is;
            // outside it the input stays encoded.
            Assert.AreEqual("a<br>b &gt; <p><b>x</b></p> &lt;u&gt;",
                transform.MakeHTML("[$code]a<br>b &gt; <p>[b]x[/b][/$code] <u>"));
        }

        [TestMethod()]
        public void TestConcurrentRequests()
        {
            // Each request builds its own transformer on the one shared engine.
            Parallel.For(0, 2000, i =>
            {
                Assert.AreEqual("<b><i>" + i + "</i></b><p>x</p>",
                    new UltralightTransformer.Transform().MakeHTML("[b][i]" + i + "[/i][/b][$code]<p>x[/$code]"));
            });
        }
    }
}

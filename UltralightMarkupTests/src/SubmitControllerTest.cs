/*
 * Unit tests drive SubmitController.Index the way a form post would: each builds a FormCollection
 * whose "comment" field holds the markup, calls Index, casts the result to ViewResult and compares
 * one ViewData entry with an expected string. Most inputs and expected outputs come from
 * TestResource pairs, so changing the markup rules means updating those resources. Each test
 * builds its own controller, so no state is shared between tests. The benchmark skips the
 * controller and times Transform.MakeHTML alone.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Web.Mvc;
using UltralightMarkup.Controllers;

namespace UltralightMarkup.Tests
{
    /// <summary>
    ///This is a test class for SubmitControllerTest and is intended
    ///to contain all SubmitControllerTest Unit Tests
    ///</summary>
    [TestClass()]
    public class SubmitControllerTest
    {


        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        /// <summary>
        /// MSTest sets this through the TestContext property; no test here reads it.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///A test for Index
        ///</summary>
        [TestMethod()]
        public void TestCode()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            // The text must sit under the "comment" key, the field these tests rely on Index
            // reading.
            collection.Add("comment", TestResource.TestCode);

            // If Index returned anything but a ViewResult, the as-cast gives null and the next
            // line throws NullReferenceException instead of failing the assertion.
            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual(TestResource.TestCodeExpected, result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void TestBold()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", TestResource.TestBold);

            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual(TestResource.TestBoldExpected, result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void TestItalic()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", TestResource.TestItalic);

            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual(TestResource.TestItalicExpected, result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void TestLink()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", TestResource.TestLink);

            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual(TestResource.TestLinkExpected, result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void TestAll()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", TestResource.TestAll);

            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual(TestResource.TestAllExpected, result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void TestUnformatted()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", "[b]bold[/b] & <u>x</u>");

            ViewResult result = target.Index(collection) as ViewResult;
            // Bracket markup stays as typed while HTML characters are encoded: "&" becomes "&amp;"
            // and "<u>" becomes "&lt;u&gt;".
            Assert.AreEqual("[b]bold[/b] &amp; &lt;u&gt;x&lt;/u&gt;", result.ViewData["Unformatted"]);
        }

        [TestMethod()]
        public void TestEmpty()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", "");

            ViewResult result = target.Index(collection) as ViewResult;
            // AreEqual compares objects, so empty input must yield "" rather than null.
            Assert.AreEqual("", result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void Benchmark()
        {
            // Timing starts before Transform is constructed, so construction cost is included.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            UltralightTransformer.Transform transform = new UltralightTransformer.Transform();
            // The results are discarded and nothing is asserted, so the test fails only if
            // MakeHTML throws.
            for (int i = 0; i < 500; i++)
            {
                string stuff = transform.MakeHTML(TestResource.TestAll);
            }

            stopWatch.Stop();
            // The total goes to trace listeners for manual reading; no time limit is checked.
            System.Diagnostics.Trace.Write(stopWatch.ElapsedMilliseconds.ToString() + " ms");
        }
    }
}

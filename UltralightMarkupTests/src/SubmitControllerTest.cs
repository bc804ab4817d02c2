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
        private TestContext testContextInstance;

        /// <summary>
        ///A test for Index
        ///</summary>
        [TestMethod()]
        public void TestCode()
        {
            // Each test builds a fresh controller and form so that no state carries over between
            // tests.
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            // The controller reads the markup from the "comment" form field; a different key would
            // leave it without input.
            collection.Add("comment", TestResource.TestCode);

            // A null return from Index or a non-ViewResult makes "as" yield null, so the next line
            // throws NullReferenceException instead of failing the assertion cleanly.
            ViewResult result = target.Index(collection) as ViewResult;
            // The expected string is compared exactly, so any whitespace or line-ending change in
            // the resource file breaks this test.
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
            Assert.AreEqual("[b]bold[/b] &amp; &lt;u&gt;x&lt;/u&gt;", result.ViewData["Unformatted"]);
        }

        [TestMethod()]
        public void TestEmpty()
        {
            SubmitController target = new SubmitController();
            FormCollection collection = new FormCollection();
            collection.Add("comment", "");

            ViewResult result = target.Index(collection) as ViewResult;
            Assert.AreEqual("", result.ViewData["Formatted"]);
        }

        [TestMethod()]
        public void Benchmark()
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            // The transformer is called directly, so the benchmark times only markup conversion
            // and leaves out controller and form handling.
            UltralightTransformer.Transform transform = new UltralightTransformer.Transform();
            for (int i = 0; i < 500; i++)
            {
                // The result is discarded; the loop only drives 500 conversions of the long sample
                // for timing.
                string stuff = transform.MakeHTML(TestResource.TestAll);
            }

            stopWatch.Stop();
            // Elapsed time is written to trace output and never asserted, so a slow run does not
            // fail this test.
            System.Diagnostics.Trace.Write(stopWatch.ElapsedMilliseconds.ToString() + " ms");
        }
    }
}

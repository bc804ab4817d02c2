namespace UltralightTransformer
{
    using System;
    using System.Text.RegularExpressions;
    using Jurassic;

    public class Transform
    {
        /// <summary>
        /// The javascript engine is expensive to create, 
        /// so we use a singleton. It is not thread-safe, so it is
        /// set up and called only under engineLock.
        /// </summary>
        private static ScriptEngine engine;
        private static readonly object engineLock = new object();

        private static Regex CrLf;
        private static Regex Tab;

        private const string fourspaces = "    ";
        private string linefeed = "\n";

        public Transform()
        {
            lock (engineLock)
            {
                if (engine == null)
                {
                    engine = new ScriptEngine();
                    // The script must load before the converter is built, and makeHtml must be global
                    // because MakeHTML calls it by name.
                    engine.Execute(JavascriptResource.ultralight_js);
                    engine.Execute("var converter = new Ultralight.converter;");
                    engine.Execute("var makeHtml = converter.makeHtml;");
                }
            }

            if (CrLf == null)
                CrLf = new Regex("\\r\\n");

            if (Tab == null)
                Tab = new Regex("\\t");
        }

        public string MakeHTML(string text)
        {
            // Null and empty input return an empty string without calling the script engine.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            // & is replaced first so the ampersands added for &lt; and &gt; are not escaped again;
            // "<" becomes "&lt;", not "&amp;lt;".
            text = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

            // Only the pair "\r\n" becomes "\n"; a lone "\r" stays.
            text = CrLf.Replace(text, linefeed);
            text = Tab.Replace(text, fourspaces);

            lock (engineLock)
            {
                return engine.CallGlobalFunction<string>("makeHtml", text, true);
            }
        }
    }
}

using System.Security;
using System.Xml;

namespace Vector.ODXStudio.Helpers
{
    /// <summary>
    /// Turns text into content that a DESC element can hold: XHTML block elements such as p.
    /// </summary>
    public static class XHTMLHelper
    {
        /// <summary>
        /// Writes valid description content for input to output. Well-formed markup is kept as it is;
        /// plain text is escaped and put in a paragraph, one paragraph a line. Returns true when the
        /// input was already valid (null and empty count as valid).
        /// </summary>
        public static bool ConvertToValidDescriptionContent(string input, ref string output)
        {
            if (string.IsNullOrEmpty(input))
            {
                output = input;
                return true;
            }
            string text = input.Trim();
            if (text.StartsWith("<") && IsWellFormed(text))
            {
                output = text;
                return true;
            }
            string result = string.Empty;
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                result += "<p>" + SecurityElement.Escape(line) + "</p>";
            }
            output = result;
            return false;
        }

        private static bool IsWellFormed(string fragment)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<desc>" + fragment + "</desc>");
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}

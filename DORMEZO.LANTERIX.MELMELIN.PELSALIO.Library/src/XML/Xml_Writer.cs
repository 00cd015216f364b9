/*
 * Builds LINQ to XML elements and namespace declaration attributes; each element's name comes from
 * XDoc_Util combining the URI and local name, and it may hold text content.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML {

    public static class Xml_Writer {
        
        #region Functions overrides
        public static System.Xml.Linq.XElement MakeElement(string prefix, string elementName, string uri) {
            string fullName = XDoc_Util.FormatNamespaceAndName(uri, elementName);
            // The string converts implicitly to an XName here.
            return new System.Xml.Linq.XElement(fullName);
        } // end MakeElement

        public static System.Xml.Linq.XElement MakeElement(string prefix, string elementName, string uri, string innerText) {
            string fullName = XDoc_Util.FormatNamespaceAndName(uri, elementName);
            return new System.Xml.Linq.XElement(fullName, innerText);
        } // end MakeElement

        public static System.Xml.Linq.XElement MakeElement(string prefix, string elementName, string uri, uint innerText) {
            // Uses invariant culture so the digits never depend on the current culture.
            return MakeElement(prefix, elementName, uri, innerText.ToString(System.Globalization.CultureInfo.InvariantCulture));
        } // end MakeElement

        public static System.Xml.Linq.XAttribute MakeNamespaceAttribute(string prefix, string uri) {
            // XNamespace.Xmlns plus the prefix yields an xmlns:prefix attribute that declares the
            // URI.
            return new System.Xml.Linq.XAttribute(System.Xml.Linq.XNamespace.Xmlns + prefix, uri);
        } // end MakeNamespaceAttribute
        #endregion

    }
}

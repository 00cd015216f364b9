/*
 * Pairs a local element name with an optional namespace so the prefixed element name can be
 * produced.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

public class Xml_Information
{
    public Xml_Information() { }

    public Xml_Information(string name, Xml_Namespace xmlNamespace)
    {
        Name = name;
        XmlNamespace = xmlNamespace;
    }

    /// <summary>
    /// Example: name "tag" with prefix "fmr" gives "fmr:tag". No namespace gives "tag". An empty
    /// prefix still gives ":tag".
    /// </summary>
    public string FullyQualifiedElementName =>
        (XmlNamespace == null ? string.Empty : XmlNamespace.Prefix + ":") +
        (Name ?? string.Empty);

    public string Name { get; set; }  // Format should be "tag"
    public Xml_Namespace XmlNamespace { get; set; }
}

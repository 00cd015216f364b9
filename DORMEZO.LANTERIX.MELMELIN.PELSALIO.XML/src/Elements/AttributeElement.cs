using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

/// <summary>
/// Class to represent Generic ISO Element
/// 
/// AttributeElement contains no children
/// </summary>
public class AttributeElement: Element
{
    /// <summary>
    /// The title to be assigned to this AttributeElement instance.
    /// </summary>
    public override string Title => "Attribute Element <" + GetRootName() + ">";

    /// <summary>
    /// The value stored in this AttributeElement instance.
    /// </summary>
    public string Value => RootNode.Value;

    /// <summary>
    /// Dictionary list to add Element Test Functions to the AttributeElement
    /// </summary>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; } = new();

    /// <summary>
    /// Plain-text block framed by hard breaks: hierarchy, then the attribute values, then test
    /// results. It is written as a single block because an AttributeElement has no children.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);
        sb.AppendLine($"Start of {Title}");
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);
        
        sb.AppendLine();
        sb.AppendLine(Hierarchy);
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);
        sb.AppendLine(ValueToString());
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);

        sb.AppendLine();
        sb.AppendLine(PrintResults());
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);

        sb.AppendLine($"End of {Title}");
        sb.AppendLine(Library.StringFormats.StringMarkup.HardBreak);
        return sb.ToString();
    }

    /// <summary>
    /// Only attributes listed in Attributes that are actually present on RootNode are printed.
    /// Missing ones are skipped without a note, so the "Attributes Present:" heading can stand with
    /// no lines under it.
    /// </summary>
    public string ValueToString()
    {
        var outString = new StringBuilder();

        outString.AppendLine("Attributes Present:");

        foreach (string attribute in Attributes)
        {
            // The lookup is repeated on the next line; the null check here keeps that second call
            // from failing on a missing attribute.
            if (RootNode.Attribute(attribute) != null)
            {
                outString.AppendLine($"{attribute} : {RootNode.Attribute(attribute).Value}");
            }
        }

        return outString.ToString();
    }

    /// <summary>
    /// Most generic elements serve as containers (even if just 1 element). Container Elements should override this function to build the element tree.
    /// </summary>
    protected override sealed void Parse() { /* nothing to do here */ }
}

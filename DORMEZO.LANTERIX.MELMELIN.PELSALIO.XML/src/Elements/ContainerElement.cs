/*
 * Renders a container node and its child elements as one plain-text block. ToString writes a
 * section-break header with the title, then the hierarchy and the container's own results, then
 * each child's ToString in list order, and closes with an end banner. Because a child can itself
 * be a container, the calls recurse and nested containers come out as nested sections.
 */
using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

/// <summary>
/// Base Class to represent ContainerElement ISO Elements
/// </summary>
public abstract class ContainerElement : Element
{
    /// <summary>
    /// Dictionary list to add Element Test Functions to the ContainerElement
    /// </summary>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; } = new ();

    protected ContainerElement() { }
    protected ContainerElement(XElement root) : base(root) { }

    /// <summary>
    /// Static and always null, so a container carries no value of its own, unlike the per-instance
    /// Value on attribute elements.
    /// </summary>
    public static string Value => null;

    public override string Title => "Container: <" + GetRootName() + ">";

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.AppendLine(Library.StringFormats.StringMarkup.SectionBreak);
        sb.AppendLine($"Start of {Title}");
        sb.AppendLine(Library.StringFormats.StringMarkup.SectionBreak);
        sb.AppendLine();

        sb.AppendLine(Hierarchy);
        sb.AppendLine();

        sb.AppendLine(PrintResults());
        sb.AppendLine(Library.StringFormats.StringMarkup.SoftBreak);
        sb.AppendLine();

        // Children are printed after this container's own results, so a parent's results always
        // come before those of its descendants.
        foreach (Element element in Elements)
        {
            sb.AppendLine(element.ToString());
            sb.AppendLine();
        }

        sb.AppendLine(Library.StringFormats.StringMarkup.SectionBreak);
        sb.AppendLine($"End of {Title}");
        sb.AppendLine(Library.StringFormats.StringMarkup.SectionBreak);
        sb.AppendLine();
        return sb.ToString();
    }
}

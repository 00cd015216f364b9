using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.Elems;

/// <summary>
/// The point north or south of the earth’s equator, as can be determined by geographical location methods.
/// </summary>
public class Latitude : ValueElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public Latitude()
    {
        // Each instance starts with its own empty result list.
        Results = [];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of Latitude.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public Latitude(XElement root, string typeSpecificPrefix) : this()
    {
        // No Parse call here, because Latitude is a leaf value element.
        RootNode = root;
        Namespace = typeSpecificPrefix;
    }

    /// <inheritdoc/>
    public override void Test()
    {
        // Only the base checks run, and no range or format check of the latitude value is done
        // here.
        base.Test();
    }

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "Latitude",
        Xml_Namespace.DNADataRecord_ed3);
}

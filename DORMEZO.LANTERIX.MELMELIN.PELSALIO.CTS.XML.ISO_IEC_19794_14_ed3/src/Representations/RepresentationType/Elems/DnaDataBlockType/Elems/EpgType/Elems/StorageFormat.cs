using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.EpgType.Elems;

/// <summary>
/// The image storage format.
/// </summary>
public class StorageFormat : ValueElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public StorageFormat()
    {
        // Each instance starts with its own empty result list.
        Results = [];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of StorageFormat.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public StorageFormat(XElement root, string typeSpecificPrefix) : this()
    {
        // No Parse call here, because StorageFormat is a leaf value element.
        RootNode = root;
        Namespace = typeSpecificPrefix;
    }

    /// <inheritdoc/>
    public override void Test()
    {
        // Only the base checks run, and no list of allowed formats is checked here.
        base.Test();
    }

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "StorageFormat",
        Xml_Namespace.DNADataRecord_ed3);
}

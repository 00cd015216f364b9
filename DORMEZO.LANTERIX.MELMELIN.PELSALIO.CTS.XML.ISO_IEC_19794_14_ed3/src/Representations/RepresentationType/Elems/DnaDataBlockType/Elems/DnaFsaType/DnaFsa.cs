/*
 * Container for one FSA item of a DNA data block. Construction stores the node and prefix, then
 * parses children, mapping four element names to their typed classes. Category, storage format and
 * binary object are required, while Id is mapped but optional. When tested, the category and
 * format children check their own values against fixed lists.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType
{
  public sealed class DnaFsa : ContainerElement
  {
    public DnaFsa()
    {
      Results = new List<Result>();
      // The capacity of three matches the three required children; Id is not in this list, though
      // it appears among the refiners below.
      MandatoryElements = new List<Xml_Information>(3)
      {
        DnaFsaCategory.Info,
        StorageFormat.Info,
        BinaryObject.Info
      };
    }
    public DnaFsa(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
      Parse();
    }
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
    {
      get
      {
        // A new map is created on every access of this property.
        return new Dictionary<string, Func<XElement, string, Element>>
        {
          { Id.Info.Name, (child, prefix) => new Id(child, prefix) },
          { DnaFsaCategory.Info.Name, (child, prefix) => new DnaFsaCategory(child, prefix) },
          { StorageFormat.Info.Name, (child, prefix) => new StorageFormat(child, prefix) },
          { BinaryObject.Info.Name, (child, prefix) => new BinaryObject(child, prefix) }
        };
      }
    }
    public static Xml_Information Info = new Xml_Information("DnaFsa", Xml_Namespace.DNADataRecord_ed3);
  }
}

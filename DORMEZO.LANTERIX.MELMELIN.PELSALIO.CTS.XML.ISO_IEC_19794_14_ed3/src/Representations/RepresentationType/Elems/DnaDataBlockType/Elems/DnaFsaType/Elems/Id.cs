/*
 * Wraps an XML element as a value element for the DnaFsa identifier, and its static Info gives the
 * element name and namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems
{
  /// <summary>
  /// Optional identifier of a DnaFsa entry; it carries only the base value checks and no
  /// allowed-value list.
  /// </summary>
  public class Id : ValueElement
  {
    public Id()
    {
      Results = new List<Result>();
    }

    /// <summary>
    /// Chaining to the parameterless constructor gives each instance a fresh, empty Results list
    /// before RootNode and Namespace are set.
    /// </summary>
    public Id(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
    }

    public override void Test()
    {
      base.Test();
    }
    /// <summary>
    /// Info is static, so every Id instance shares one name-and-namespace record.
    /// </summary>
    public static Xml_Information Info = new Xml_Information("Id", Xml_Namespace.DNADataRecord_ed3);
  }
}

/*
 * Holds the location where a missing person disappeared as a leaf value of a pedigree. Test only
 * forwards to the inherited checks, so no extra rule applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems
{
  public class LocationMissingPersonDisappeared : ValueElement
  {
    public LocationMissingPersonDisappeared()
    {
      Results = new List<Result>();
    }

    /// <summary>
    /// Runs this() first so Results is set before the node and prefix are recorded; children are
    /// not parsed.
    /// </summary>
    public LocationMissingPersonDisappeared(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
    }

    public override void Test()
    {
      base.Test();
    }
    /// <summary>
    /// Pedigree looks up this Name to build this class for a matching child.
    /// </summary>
    public static Xml_Information Info = new Xml_Information("LocationMissingPersonDisappeared", Xml_Namespace.DNADataRecord_ed3);
  }
}

/*
 * Validates the category of an FSA item. The inherited tests run first, then the node's text is
 * checked for membership in the two-word list, and that result is added to Results on every run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems
{
  public class DnaFsaCategory : ValueElement
  {
    public DnaFsaCategory()
    {
      Results = new List<Result>();
    }
    public DnaFsaCategory(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
    }

    public override void Test()
    {
      base.Test();

      Results.Add(ValueTest());
    }

    private Result ValueTest()
    {
      string[] allowedCollectionSite = { "Sample", "Ladder" };

      // For example, "Ladder" is in the list, while "Allelic" or an empty value is not; the check
      // is reported at level L1.
      return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedCollectionSite);
    }
    public static Xml_Information Info = new Xml_Information("DnaFsaCategory", Xml_Namespace.DNADataRecord_ed3);
  }
}

/*
 * Checks the text of a pedigree status element. After the inherited tests, the node's value must
 * be one of six fixed words, and the outcome of that membership check is added to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems
{
  public class PedigreeStatus : ValueElement
  {
    public PedigreeStatus()
    {
      Results = new List<Result>();
    }
    public PedigreeStatus(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
    }

    public override void Test()
    {
      base.Test();
      // The result is added whatever the outcome; AssertTest.MemberOf decides whether it passes.
      Results.Add(ValueTest());
    }

    private Result ValueTest()
    {
      // For example, a value of "Verified" is in this list, while "Pending" or an empty value is
      // not.
      string[] allowedCollectionSite = { "Candidate", "Claimed", "Inconclusive", "Negated", "Verified", "UnableToProcess" };

      return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedCollectionSite);
    }
    public static Xml_Information Info = new Xml_Information("PedigreeStatus", Xml_Namespace.DNADataRecord_ed3);
  }
}

/*
 * Validates the storage format of an FSA item. After the inherited tests, the node's text must be
 * one of three lowercase format words, and the membership result is added to Results on every run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems
{
  public class StorageFormat : ValueElement
  {
    public StorageFormat()
    {
      Results = new List<Result>();
    }
    public StorageFormat(XElement root, string typeSpecificPrefix) : this()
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
      string[] allowedCollectionSite = { "ab1", "fsa", "hid" };

      // For example, "fsa" is in the list, but "FSA" differs in case from every entry; the check
      // is reported at level L1.
      return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedCollectionSite);
    }
    public static Xml_Information Info = new Xml_Information("StorageFormat", Xml_Namespace.DNADataRecord_ed3);
  }
}

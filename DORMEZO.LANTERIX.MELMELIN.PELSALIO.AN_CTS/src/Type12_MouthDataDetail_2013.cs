/*
 * Parses and checks the mouth data detail field of a type 12 record. The parsing constructor sets
 * the field metadata, marks the ADA reference code list as mandatory and calls Refine, which wraps
 * each direct child into its typed element by fully qualified name. Test runs the base checks and
 * then adds one conditional result that ties the date estimate range to the recording date.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.MouthDataDetail.MouthDataADAReferenceCodeList;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.
   ForensicDentalOralDetail.MouthDataDetail
{
   [XmlInclude(typeof(Type12_MouthDataRecordingDate_2013))]
   [XmlInclude(typeof(UndefinedElement))]
   [XmlInclude(typeof(Type12_MouthDataADAReferenceCodeList_2013))]
   [XmlInclude(typeof(Type12_MouthDataAdditionalDescriptiveText_2013))]
   [XmlInclude(typeof(Type12_MouthDataRecordingDateEstimateRange_2013))]
   public class Type12_MouthDataDetail_2013 : FieldTypeElement
   {
      public new static readonly Xml_Information Info = new Xml_Information("MouthDataDetail", Xml_Namespace.Biom);

      public Type12_MouthDataDetail_2013()
      {
      }

      public Type12_MouthDataDetail_2013(XElement root, uint recType)
         : base(root, recType)
      {
         // Field 11, "MDD", with minimum 0 and a null maximum: the field may be absent and no
         // numeric limit on repeats is set. The parameterless constructor sets none of this.
         FieldNumber = 11;
         Mnemonic = "MDD";
         CardinalityMin = 0;
         CardinalityMax = null;
         MandatoryElements = new List<Xml_Information>
            {
               Type12_MouthDataADAReferenceCodeList_2013.Info
            };
         Refine();
      }

      /// <summary>
      /// Four child kinds are recognised. The ADA reference code list parses its own children while
      /// it is constructed, so the whole subtree is built from here. Other non-comment nodes become
      /// an UndefinedElement carrying this field's Info.
      /// </summary>
      public sealed override void Refine()
      {
         foreach (XElement node in RootNode.Elements())
         {
            if (node.FullyQualifiedName() == Type12_MouthDataRecordingDate_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_MouthDataRecordingDate_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_MouthDataRecordingDateEstimateRange_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_MouthDataRecordingDateEstimateRange_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_MouthDataADAReferenceCodeList_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_MouthDataADAReferenceCodeList_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() == Type12_MouthDataAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_MouthDataAdditionalDescriptiveText_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() != SharedConstants.CommentId)
            {
               Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
         }
      }

      public override void Test()
      {
         base.Test();
         // The conditional result is added after base.Test, so it follows the base results in
         // Results.
         AddTestConditionalMdrr();
      }

      protected void AddTestConditionalMdrr()
      {
         string name = TestNameFormat("Conditional-MDR-MDRR");
         Xml_Information mdr = Type12_MouthDataRecordingDate_2013.Info;
         Xml_Information mdrr = Type12_MouthDataRecordingDateEstimateRange_2013.Info;
         // Collects, from Elements, the recording dates and the estimate ranges by their Info,
         // typed as ValueElement.
         var mdrElems = GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(mdr);
         var mdrrElems = GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(mdrr);
         var thenMdrPresent = new CondElementPresent(mdr, mdrElems, false);
         var ifMdrrPresent = new CondElementPresent(mdrr, mdrrElems, false);
         // The range is the "if" side and the date is the "then" side. So a detail that has
         // MouthDataRecordingDateEstimateRange must also carry MouthDataRecordingDate, while a
         // date alone needs no range. Swapping the two arguments would reverse the rule.
         Result r = ConditionalTests.TestIfThen(name, ifMdrrPresent, thenMdrPresent);
         Results.Add(r);
      }
   }
}

/*
 * Holds the estimate range of a mouth data recording date, described by
 * Info_12_011_MDRR_Niem_2013, and adds a date-offset check to its value tests.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.
   ForensicDentalOralDetail.MouthDataDetail
{
   [XmlInclude(typeof(Info_12_011_MDRR_Niem_2013))]
   public class Type12_MouthDataRecordingDateEstimateRange_2013 : ValueElement
   {
      /// <summary>
      /// MouthDataDetail matches this name, and the presence of this element is the condition that
      /// makes MouthDataDetail require a recording date.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("MouthDataRecordingDateEstimateRange", Xml_Namespace.Biom);

      public Type12_MouthDataRecordingDateEstimateRange_2013()
      {
      }

      public Type12_MouthDataRecordingDateEstimateRange_2013(XElement root, uint recType)
         : base(root, recType)
      {
      }

      public override ValueDescriptions ValueDescriptions
      {
         get { return new Info_12_011_MDRR_Niem_2013(); }
      }

      public override void Test()
      {
         base.Test();
         // Runs after base.Test, so the date-offset result follows the base value results; the
         // tester receives this element itself.
         ValueContainerTester.AddTestValidDateOffsetNiem(this);
      }
   }
}

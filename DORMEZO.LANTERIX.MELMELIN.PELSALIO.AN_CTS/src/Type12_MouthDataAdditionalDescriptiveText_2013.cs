/*
 * Wraps the free-text descriptive child of a mouth data detail (field 11) as a value element,
 * checked against its description class. The detail's Refine creates one instance for each
 * matching child. The detail's mandatory list names only the ADA reference code list, and the date
 * conditional ignores this element, so leaving out the text affects neither check.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.
   ForensicDentalOralDetail.MouthDataDetail
{
   [XmlInclude(typeof(Info_12_011_MADT_2013))]
   public class Type12_MouthDataAdditionalDescriptiveText_2013 : ValueElement
   {
      /// <summary>
      /// Free-text element of field 11. It is matched by MouthDataDetail.Refine.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("MouthDataAdditionalDescriptiveText", Xml_Namespace.Biom);

      public Type12_MouthDataAdditionalDescriptiveText_2013()
      {
      }

      public Type12_MouthDataAdditionalDescriptiveText_2013(XElement root, uint recType)
         : base(root, recType)
      {
      }

      public override ValueDescriptions ValueDescriptions
      {
         // A new description object is returned on each get, so two reads are never the same
         // reference.
         get { return new Info_12_011_MADT_2013(); }
      }
   }
}

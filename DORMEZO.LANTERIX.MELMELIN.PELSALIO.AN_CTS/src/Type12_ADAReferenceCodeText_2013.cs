/*
 * Holds one ADA reference code text value inside the reference code list; its value description
 * comes from Info_12_011_MARC_Niem_2013.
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
   ForensicDentalOralDetail.MouthDataDetail.MouthDataADAReferenceCodeList
{
   [XmlInclude(typeof(Info_12_011_MARC_Niem_2013))]
   public class Type12_ADAReferenceCodeText_2013 : ValueElement
   {
      /// <summary>
      /// The parent list matches its children against this name in the Biom namespace.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("ADAReferenceCodeText", Xml_Namespace.Biom);

      public Type12_ADAReferenceCodeText_2013()
      {
         // Minimum 1 with a null maximum, set the same way in both constructors, so at least one
         // code is expected and no numeric upper limit is given.
         CardinalityMin = 1;
         CardinalityMax = null;
      }

      public Type12_ADAReferenceCodeText_2013(XElement root, uint recType)
         : base(root, recType)
      {
         CardinalityMin = 1;
         CardinalityMax = null;
      }

      public override ValueDescriptions ValueDescriptions
      {
         // A new description object is built on every read.
         get { return new Info_12_011_MARC_Niem_2013(); }
      }
   }
}

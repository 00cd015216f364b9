/*
 * Wraps an ISO 3166 alpha-2 country code child of the forensic dental setting as a value element.
 * Neither constructor sets cardinality. The one-code rule is checked through the setting's count,
 * which adds up all six country code forms.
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
   ForensicDentalOralDetail.ForensicDentalSetting
{
   /// <summary>
   /// Holds an ISO 3166 alpha-2 country code. It counts toward the one-country-code limit of the
   /// enclosing setting.
   /// </summary>
   [XmlInclude(typeof(Info_12_003_FSCC_Niem_IsoA2_2013))]
   public class Type12_ForensicSourceCountryISO3166Alpha2Code_2013 : ValueElement
   {
      /// <summary>
      /// Must stay in step with the name the setting compares against. Otherwise matching children
      /// fall through to UndefinedElement.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("ForensicSourceCountryISO3166Alpha2Code", Xml_Namespace.Biom);

      public Type12_ForensicSourceCountryISO3166Alpha2Code_2013()
      {
      }

      /// <summary>
      /// The setting's Refine calls this with the matched child and the record type it was given
      /// itself.
      /// </summary>
      public Type12_ForensicSourceCountryISO3166Alpha2Code_2013(XElement root, uint recType)
         : base(root, recType)
      {
      }

      public override ValueDescriptions ValueDescriptions
      {
         // A new description object is built on every access.
         get { return new Info_12_003_FSCC_Niem_IsoA2_2013(); }
      }
   }
}

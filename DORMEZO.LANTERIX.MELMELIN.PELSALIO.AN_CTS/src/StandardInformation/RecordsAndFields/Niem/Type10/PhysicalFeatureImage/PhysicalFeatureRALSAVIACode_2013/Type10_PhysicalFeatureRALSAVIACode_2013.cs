/*
 * Extends the 2011 RALSAVIA code element and swaps in the 2013 value-description table for value
 * checks. It keeps the base's cardinality and its Niem-named value-container test unchanged.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2013
{
   /// <summary>
   /// Registers the 2013 description type for XmlSerializer; the 2011 type is registered on the
   /// base class.
   /// </summary>
   [XmlInclude(typeof(Info_10_040_SMT_2013))]
   public class Type10_PhysicalFeatureRALSAVIACode_2013 : Type10_PhysicalFeatureRALSAVIACode_2011
   {
      /// <summary>
      /// Parameterless constructor for XmlSerializer; it sets no cardinality.
      /// </summary>
      public Type10_PhysicalFeatureRALSAVIACode_2013()
      {
      }

      /// <summary>
      /// Adds nothing here: the 2011 constructor sets the limits of zero to three occurrences, and
      /// this version keeps them.
      /// </summary>
      public Type10_PhysicalFeatureRALSAVIACode_2013(XElement root, UInt32 recType)
         : base(root, recType)
      {
      }

      /// <summary>
      /// This has the same element name and namespace as 2011, so both versions match the same XML.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information
      (
         "PhysicalFeatureRALSAVIACode",
         Xml_Namespace.Biom
      );

      /// <summary>
      /// The 2013 table replaces the 2011 one for value checks.
      /// </summary>
      public override ValueDescriptions ValueDescriptions
      {
         // Like the 2011 version, each read builds a new object.
         get { return new Info_10_040_SMT_2013(); }
      }
   }
}

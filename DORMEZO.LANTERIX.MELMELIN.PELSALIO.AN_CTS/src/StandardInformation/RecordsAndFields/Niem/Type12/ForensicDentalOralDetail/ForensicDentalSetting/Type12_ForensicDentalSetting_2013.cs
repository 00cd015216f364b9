/*
 * Parses and checks the dental-setting field of a type 12 record held as XML. The parsing
 * constructor sets the field metadata and then calls Refine. Refine walks the direct children of
 * RootNode and wraps each one as a typed element in Elements, choosing the type by comparing fully
 * qualified names against each type's static Info. While it does so it counts every country-code
 * child in CountryCodeCount. Test runs the base checks and then turns that count into one more
 * result.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ForensicDentalSetting
{
   [XmlInclude(typeof(Type12_ForensicSourceCountryGENCAlpha2Code_2013))]
   [XmlInclude(typeof(IdentificationID))]
   [XmlInclude(typeof(UndefinedElement))]
   [XmlInclude(typeof(Type12_ForensicSourceCountryGENCAlpha3Code_2013))]
   [XmlInclude(typeof(Type12_OrganizationPrimaryContactInformation_2013))]
   [XmlInclude(typeof(Type12_ContactInformationDescriptionText_2013))]
   [XmlInclude(typeof(Type12_ForensicSourceCountryISO3166Alpha2Code_2013))]
   [XmlInclude(typeof(Type12_ForensicSourceCountryISO3166Alpha3Code_2013))]
   [XmlInclude(typeof(Type12_ForensicSourceCountryISO3166NumericCode_2013))]
   [XmlInclude(typeof(Type12_ForensicSourceCountryGENCNumericCode_2013))]
   [XmlInclude(typeof(Type12_ForensicAnalystCategoryCode_2013))]
   public class Type12_ForensicDentalSetting_2013 : FieldTypeElement
   {
      /// <summary>
      /// Hides the base Info. Its FullyQualifiedElementName, built from this local name and the
      /// Biom namespace, is what a parent compares nodes against. Refine also passes it as the
      /// parent of each UndefinedElement it makes.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("ForensicDentalSetting", Xml_Namespace.Biom);
      /// <summary>
      /// Counts the country-code children found by Refine, across the three ISO 3166 forms and the
      /// three GENC forms. It starts at 0 and is only incremented. The parameterless constructor
      /// never calls Refine, so there it stays 0.
      /// </summary>
      private uint CountryCodeCount;

      /// <summary>
      /// Sets no field number, mnemonic, cardinality or mandatory list, and parses nothing; all of
      /// these come only from the XElement constructor.
      /// </summary>
      public Type12_ForensicDentalSetting_2013()
      {
      }

      public Type12_ForensicDentalSetting_2013(XElement root, uint recType)
         : base(root, recType)
      {
         FieldNumber = 3;
         Mnemonic = "FDS";
         CardinalityMin = 0;
         CardinalityMax = 1;
         // Only the analyst category code is listed as mandatory; none of the contact or
         // country-code kinds are.
         MandatoryElements = new List<Xml_Information>
            {
               Type12_ForensicAnalystCategoryCode_2013.Info
            };
         // Parsing happens inside the constructor, so Elements and CountryCodeCount are filled
         // before any Test call.
         Refine();
      }

      public sealed override void Refine()
      {
         foreach (XElement node in RootNode.Elements())
         {
            if (node.FullyQualifiedName() == Type12_ForensicAnalystCategoryCode_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_ForensicAnalystCategoryCode_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_OrganizationPrimaryContactInformation_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_OrganizationPrimaryContactInformation_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ContactInformationDescriptionText_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_ContactInformationDescriptionText_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryISO3166Alpha2Code_2013.Info.FullyQualifiedElementName)
            {
               // Each country-code branch adds 1 before adding the element, whichever standard it
               // uses. For example, an ISO alpha-2 child plus a GENC numeric child gives a count
               // of 2.
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryISO3166Alpha2Code_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryISO3166Alpha3Code_2013.Info.FullyQualifiedElementName)
            {
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryISO3166Alpha3Code_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryISO3166NumericCode_2013.Info.FullyQualifiedElementName)
            {
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryISO3166NumericCode_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryGENCAlpha2Code_2013.Info.FullyQualifiedElementName)
            {
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryGENCAlpha2Code_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryGENCAlpha3Code_2013.Info.FullyQualifiedElementName)
            {
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryGENCAlpha3Code_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() ==
                     Type12_ForensicSourceCountryGENCNumericCode_2013.Info.FullyQualifiedElementName)
            {
               CountryCodeCount++;
               Elements.Add(new Type12_ForensicSourceCountryGENCNumericCode_2013(node, RecordType));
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
         // The country-code result is appended after whatever base.Test added.
         Results.Add(TestOnlyOneCountryCode());
      }

      public Result TestOnlyOneCountryCode()
      {
         string name = TestNameFormat("OnlyOneCountryCodeAllowed", SharedConstants.Niem);
         // More than one code gives Error, while zero or one gives Message, so a missing country
         // code is not flagged here. For example, ISO alpha-3 plus GENC alpha-3 gives 2 and an
         // Error.
         eResult result = CountryCodeCount > 1 ? eResult.Error : eResult.Message;
         // The text is built whatever the outcome, so a count of 0 reads "Only one Country Code
         // may be specified, and 0 are present."
         string msg = string.Format("Only one Country Code may be specified, and {0} are present.", CountryCodeCount);

         return new Result(eLevel.L2, name, result, msg);
      }
   }
}

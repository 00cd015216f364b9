/*
 * Holds the organization's primary contact information inside the dental setting. It is a value
 * element that allows a contact description text sub-element and is described by
 * Info_12_003_FOPC_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.
   ForensicDentalOralDetail.ForensicDentalSetting
{
   [XmlInclude(typeof(Info_12_003_FOPC_2013))]
   public class Type12_OrganizationPrimaryContactInformation_2013 : ValueElement
   {
      /// <summary>
      /// Uses the Nc namespace rather than Biom, so the dental setting's Refine recognises this
      /// child only when it is in Nc.
      /// </summary>
      public new static readonly Xml_Information Info = new Xml_Information("OrganizationPrimaryContactInformation",
                                                                             Xml_Namespace.Nc);

      public Type12_OrganizationPrimaryContactInformation_2013()
      {
         // Both constructors give the same sub-element list. It names only
         // ContactInformationDescriptionText from the common leaf elements, not the Type12
         // description text class that the dental setting matches as a direct child.
         ValidSubElements = new List<Xml_Information>
            {
               ContactInformationDescriptionText.Info
            };
      }

      public Type12_OrganizationPrimaryContactInformation_2013(XElement root, uint recType)
         : base(root, recType)
      {
         ValidSubElements = new List<Xml_Information>
            {
               ContactInformationDescriptionText.Info
            };
      }

      public override ValueDescriptions ValueDescriptions
      {
         // A new description object is returned on every read.
         get { return new Info_12_003_FOPC_2013(); }
      }
   }
}

/*
 * Models the list of ADA reference codes inside the mouth data detail as a container. Its parsing
 * constructor marks ADAReferenceCodeText as mandatory and then sorts the direct children in
 * Refine.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.MouthDataDetail.MouthDataADAReferenceCodeList
{
   [XmlInclude(typeof(UndefinedElement))]
   [XmlInclude(typeof(Type12_ADAReferenceCodeText_2013))]
   public class Type12_MouthDataADAReferenceCodeList_2013 : ContainerElement
   {
      public new static readonly Xml_Information Info = new Xml_Information("MouthDataADAReferenceCodeList", Xml_Namespace.Biom);

      public Type12_MouthDataADAReferenceCodeList_2013()
      {
         // Both constructors set cardinality to 1..1, so the list has the same bounds whether it
         // is built empty or from XML.
         CardinalityMin = 1;
         CardinalityMax = 1;
      }

      public Type12_MouthDataADAReferenceCodeList_2013(XElement root, uint recType)
         : base(root, recType)
      {
         CardinalityMin = 1;
         CardinalityMax = 1;
         // Only the parsing constructor names ADAReferenceCodeText as mandatory.
         MandatoryElements = new List<Xml_Information>
            {
               Type12_ADAReferenceCodeText_2013.Info
            };
         Refine();
      }

      public sealed override void Refine()
      {
         foreach (XElement node in RootNode.Elements())
         {
            // Matching children become typed code texts. Other non-comment children become an
            // UndefinedElement carrying this list's Info, and comment nodes are dropped.
            if (node.FullyQualifiedName() == Type12_ADAReferenceCodeText_2013.Info.FullyQualifiedElementName)
            {
               Elements.Add(new Type12_ADAReferenceCodeText_2013(node, RecordType));
            }
            else if (node.FullyQualifiedName() != SharedConstants.CommentId)
            {
               Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
         }
      }
   }
}

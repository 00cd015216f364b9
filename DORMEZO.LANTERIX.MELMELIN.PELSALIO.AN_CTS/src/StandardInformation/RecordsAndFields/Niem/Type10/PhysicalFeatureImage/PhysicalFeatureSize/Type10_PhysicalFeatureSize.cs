/*
 * Models the PhysicalFeatureSize container as field 41 with mnemonic SMS. It allows zero or one
 * occurrence, and both height and width are mandatory. The constructor calls Refine, which wraps
 * each child as a height measure, a width measure or an UndefinedElement, chosen by its fully
 * qualified name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;
using FieldTypeElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.FieldTypeElement;
using UndefinedElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureSize
{
   /// <summary>
   /// Lists the child types Refine can add, so XmlSerializer can handle them.
   /// </summary>
   [XmlInclude(typeof(UndefinedElement))]
   [XmlInclude(typeof(Type10_PhysicalFeatureHeightMeasure))]
   [XmlInclude(typeof(Type10_PhysicalFeatureWidthMeasure))]
   public class Type10_PhysicalFeatureSize : FieldTypeElement
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor; it sets nothing and builds no
      /// children.
      /// </summary>
      public Type10_PhysicalFeatureSize()
      {
      }

      public Type10_PhysicalFeatureSize(XElement root, uint recType)
         : base(root, recType)
      {
         FieldNumber = 41;
         Mnemonic = "SMS";
         CardinalityMin = 0;
         // At most one size container is accepted.
         CardinalityMax = 1;

         // Both measures are mandatory whenever the size container is present.
         MandatoryElements = new List<Xml_Information>
                                {
                                   Type10_PhysicalFeatureHeightMeasure.Info,
                                   Type10_PhysicalFeatureWidthMeasure.Info
                                };

         // Runs after the settings above, so children are built once the field number and
         // cardinality are set.
         Refine();
      }

      /// <summary>
      /// Name and namespace used to match this element; unknown children are tagged with it.
      /// </summary>
      public static readonly Xml_Information Info = new Xml_Information
         (
         "PhysicalFeatureSize",
         Xml_Namespace.Biom
         );

      public sealed override void Refine()
      {
         // Walks direct child elements in order and appends to Elements without clearing it, so a
         // second call would duplicate children.
         foreach (XElement eNode in RootNode.Elements())
         {
            // A child that matches neither measure and is not named SharedConstants.CommentId
            // becomes an UndefinedElement, so it is kept rather than dropped.
            if (eNode.FullyQualifiedName() == Type10_PhysicalFeatureHeightMeasure.Info.FullyQualifiedElementName)
               Elements.Add(new Type10_PhysicalFeatureHeightMeasure(eNode, RecordType));
            else if (eNode.FullyQualifiedName() == Type10_PhysicalFeatureWidthMeasure.Info.FullyQualifiedElementName)
               Elements.Add(new Type10_PhysicalFeatureWidthMeasure(eNode, RecordType));
            else if (eNode.FullyQualifiedName() != SharedConstants.CommentId)
               Elements.Add(new UndefinedElement(eNode, Info, RecordType));
         }
      }
   }
}

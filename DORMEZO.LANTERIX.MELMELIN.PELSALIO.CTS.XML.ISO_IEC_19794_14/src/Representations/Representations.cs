/*
 * Turns an XML Representations element into typed child objects. The XElement constructor stores
 * the root and prefix, then calls Parse. Parse hands each direct child to Refine. Refine wraps a
 * child as a Representation when its qualified name equals the prefixed Representation name, and
 * as an UndefinedElement otherwise. Test defers entirely to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations
{
   public sealed class Representations : ContainerElement
   {

      /// <summary>
      /// Assigned only by the XElement constructor; after the parameterless constructor alone it
      /// stays null.
      /// </summary>
      private readonly String _typeSpecificPrefix;

      public static Xml_Information Info = new Xml_Information("Representations", Xml_Namespace.DNADataRecord);

      public Representations() : base()
      {
         Results = new List<Result>();
         MandatoryElements = new List<Xml_Information> { /* List of mandatory elements that need to be observed during validation */
            Representation.Info,
         };
      }

      public Representations(XElement root, String typeSpecificPrefix) : this()
      {
         RootNode = root;
         // Stored before Parse runs because Refine reads it for every child.
         _typeSpecificPrefix = typeSpecificPrefix;
         Parse();
      }

      protected override void Parse()
      {
         foreach (var c in RootNode.Elements())
         {
            Refine(c);
         }
      }

      public void Refine(XElement child)
      {
         // Every child adds exactly one entry, so unmatched children are kept rather than dropped.
         if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Representation.Info.Name))
         {
            Elements.Add(new Representation(child, _typeSpecificPrefix));
         }
         else
         {
            Elements.Add(new UndefinedElement(child));
         }
      }

      public override void Test()
      {
         base.Test();
      }

   }
}

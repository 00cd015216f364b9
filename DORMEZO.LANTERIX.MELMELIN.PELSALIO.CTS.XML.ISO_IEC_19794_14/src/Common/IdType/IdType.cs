/*
 * Parses an IdType XML element by wrapping each direct child as an IdName, IdValue or
 * UndefinedElement and appending it to Elements. Names are matched against the type-specific
 * prefix joined to each known name, so the same class serves elements that use different prefixes.
 * IdName and IdValue are both listed as mandatory, and testing is left entirely to the inherited
 * Test.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType
{
    public class IdType : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("IdType", Xml_Namespace.DNADataRecord);
        /// <summary>
        /// Assigned only by the parsing constructor; with the parameterless constructor it is never
        /// set.
        /// </summary>
        protected string _typeSpecificPrefix;

        public IdType()
        {
            Results = new List<Result>();

            MandatoryElements = new List<Xml_Information> { IdName.Info, IdValue.Info };
        }

        public IdType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // Must be set before Parse, since Refine builds every expected name from it.
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            // The first matching name wins; a child that matches neither name falls through to
            // UndefinedElement.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, IdName.Info.Name))
            {
                Elements.Add(new IdName(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, IdValue.Info.Name))
            {
                Elements.Add(new IdValue(child));
            }

            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }

    }


}

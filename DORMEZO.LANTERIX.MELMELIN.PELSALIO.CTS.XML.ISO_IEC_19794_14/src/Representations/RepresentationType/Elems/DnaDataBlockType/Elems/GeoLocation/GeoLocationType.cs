/*
 * Models the sample collection location container and sorts its child elements into typed objects
 * at construction time. The default constructor declares Latitude and Longitude as mandatory. The
 * root constructor stores the node and the prefix, then parses each child through Refine. Refine
 * compares the child's fully qualified name against the prefix combined with each known Info name.
 * Children that match neither become UndefinedElement entries, so every child ends up in Elements.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation
{
    public sealed class GeoLocationType : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations

        public GeoLocationType() : base()
        {
            Results = new List<M>();
            // Both coordinates are listed as mandatory for this container, so neither can be left
            // out of the list without changing what the container requires.
            MandatoryElements = new List<Xml_Information>
                                {
                                    Latitude.Info,
                                    Longitude.Info
                                };
        }

        public GeoLocationType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Parse must come after the prefix is assigned, because Refine builds the expected
            // names from _typeSpecificPrefix. Calling it earlier would compare names against an
            // unset prefix.
            Parse();
        }

        protected override void Parse()
        {
            // Children are handled in document order. A repeated Latitude adds a second Latitude
            // object rather than replacing the first.
            foreach (XElement c in RootNode.Elements())
            {
                Refine(c);
            }
        }


        public void Refine(XElement child)
        {
            // Latitude is compared first and Longitude second. A child that matches neither, such
            // as an Altitude element, is still added, as an UndefinedElement.
            if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, Latitude.Info.Name))
                Elements.Add(new Latitude(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, Longitude.Info.Name))
                Elements.Add(new Longitude(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion

        #region Info
        /// <summary>
        /// The XML name is SampleCollectionGeoLocation, which differs from the class name; parent
        /// containers have to match on this value.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("SampleCollectionGeoLocation", Xml_Namespace.DNADataRecord);
        #endregion
    }
}

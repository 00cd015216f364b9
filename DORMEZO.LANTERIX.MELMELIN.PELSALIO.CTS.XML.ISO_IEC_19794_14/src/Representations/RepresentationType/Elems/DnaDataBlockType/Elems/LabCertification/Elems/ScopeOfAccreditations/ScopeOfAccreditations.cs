/*
 * Models the container that groups accreditation scope entries and turns its children into typed
 * elements as soon as it is built. The default constructor declares ScopeOfAccreditation as the
 * only mandatory child name. The root constructor stores the node and the prefix, then runs Parse.
 * Parse sends each child to Refine, which builds a ScopeOfAccreditation for every matching name
 * and an UndefinedElement for anything else. LabCertificationType creates this container when it
 * parses its own children.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations
{
    public sealed class ScopeOfAccreditations : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations

        public ScopeOfAccreditations() : base()
        {
            Results = new List<M>();
            // Only one name is listed. Any number of matching children is accepted, and each one
            // becomes its own element.
            MandatoryElements = new List<Xml_Information>
                                {
                                    ScopeOfAccreditation.Info
                                };
        }

        public ScopeOfAccreditations(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Parsing happens inside the constructor after the prefix is set. The object therefore
            // holds its children as soon as it exists, and Refine sees the correct prefix.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement c in RootNode.Elements())
            {
                Refine(c);
            }
        }
        
        public void Refine(XElement child)
        {
            // The name check is repeated for every child. Three ScopeOfAccreditation children give
            // three ScopeOfAccreditation objects, and a misspelled child name gives an
            // UndefinedElement instead.
            if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, ScopeOfAccreditation.Info.Name))
                Elements.Add(new ScopeOfAccreditation(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion

        #region Info
        public static Xml_Information Info = new Xml_Information("ScopeOfAccreditations", Xml_Namespace.DNADataRecord);
        #endregion
    }
}

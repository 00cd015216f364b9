/*
 * Models the lab certification container, which holds the certification value and the group of
 * accreditation scopes. The default constructor declares both of these child names as mandatory.
 * The root constructor stores the node and the prefix, then parses each child through Refine. When
 * Refine builds a ScopeOfAccreditations, that constructor parses its own children straight away,
 * using the same prefix. Building this object therefore builds the whole certification subtree,
 * two levels deep, in one step. Unrecognised children at either level are kept as UndefinedElement
 * entries.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification
{
    public sealed class LabCertificationType : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations

        public LabCertificationType() : base()
        {
            Results = new List<M>();
            // Both children are listed as mandatory, so a certification block is expected to carry
            // a value and a scope group.
            MandatoryElements = new List<Xml_Information>
                                {
                                    LabCertificationValue.Info,
                                    ScopeOfAccreditations.Info
                                };
        }

        public LabCertificationType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Must run after the prefix is assigned, because the prefix is used for name matching
            // here and is passed down to the nested ScopeOfAccreditations.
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
            // Matching goes value first, then scope group, with UndefinedElement as the fallback.
            // Passing _typeSpecificPrefix down keeps the nested names built the same way as the
            // names at this level.
            if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, LabCertificationValue.Info.Name))
                Elements.Add(new LabCertificationValue(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, ScopeOfAccreditations.Info.Name))
                Elements.Add(new ScopeOfAccreditations(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion

        #region Info
        /// <summary>
        /// The XML name is LabCertification, without the Type suffix of the class; the parent
        /// matches on this value.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("LabCertification", Xml_Namespace.DNADataRecord);
        #endregion
    }
}

/*
 * Builds and checks the donor part of a representation. The constructor stores the node and
 * namespace prefix and parses straight away. Each direct child becomes a typed wrapper by matching
 * its prefixed name against the indicator, gender and vital status element names, all with the
 * same prefix passed down. Indicator and gender are declared mandatory; vital status is recognised
 * but not listed as mandatory.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType
{
    public sealed class RepresentationDonor : ContainerElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"RepresentationDonor",
                                                                  Xml_Namespace.DNADataRecord);
        private readonly string _typeSpecificPrefix;
        #endregion


        #region Constructors 
        public RepresentationDonor()
        {
            Results = new List<Result>();

            MandatoryElements = new List<Xml_Information>
            {
                RepresentationDonorIndicator.Info,
                DonorGender.Info
            };
        }

        public RepresentationDonor(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            // Parse runs last because Refine needs both RootNode and the stored prefix.
            Parse();
        }
        #endregion


        #region Methods
        protected override void Parse()
        {
            foreach (XElement c in RootNode.Elements()) Refine(c);
        }

        public void Refine(XElement child)
        {
            // Branches are tried in order and the first match wins. Each child lands in Elements
            // once, so an unexpected extra child such as a second gender still gets a DonorGender
            // wrapper, and unrecognised names become UndefinedElement instead of being discarded.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.RepresentationDonorIndicator.Info.Name))
                Elements.Add(new RepresentationDonorIndicator(child, _typeSpecificPrefix));

            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.DonorGender.Info.Name))
                Elements.Add(new DonorGender(child, _typeSpecificPrefix));

            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.DonorVitalStatus.Info.Name))
                Elements.Add(new DonorVitalStatus(child, _typeSpecificPrefix));

            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion
    }
}

/*
 * Builds the ADA reference code list inside a patterned injury detail. The constructor sets the
 * list's own occurrence limits and its one required child, then calls Refine. Refine wraps each
 * ADA reference code text child in Type10_PatternedInjuryADAReferenceCodeText_2013 and each other
 * child that is not a comment in an UndefinedElement.
 */
#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PatternedInjuryDetail_2013.PatternedInjuryADAReferenceCodeList_2013
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Patterned Injury Detail, Patterned Injury ADA Reference Code List.
    /// </summary>
    [XmlInclude(typeof(Type10_PatternedInjuryADAReferenceCodeText_2013))]
    public class Type10_PatternedInjuryADAReferenceCodeList_2013 : ContainerElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PatternedInjuryADAReferenceCodeList", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_PatternedInjuryADAReferenceCodeList_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        /// <param name="recType">Record type of the element it is in.</param>
        public Type10_PatternedInjuryADAReferenceCodeList_2013(XmlNode root, uint recType) : base(root, recType)
        {
            // The list may be absent or appear once. The code text element is listed as mandatory,
            // and both settings are in place before Refine fills Elements.
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new System.Collections.Generic.List<Xml_Information> {Type10_PatternedInjuryADAReferenceCodeText_2013.Info};
            Refine();
        }

        #endregion

        #region Methods

        /// <summary>
        /// </summary>
        public override void Test()
        {
            // Adds nothing to the inherited test, which runs unchanged.
            base.Test();
        }

        /// <summary>
        /// </summary>
        public override sealed void Refine()
        {
            // Each code text child gets its own entry, in document order, so repeated codes are
            // all kept.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type10_PatternedInjuryADAReferenceCodeText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PatternedInjuryADAReferenceCodeText_2013(node, RecordType));
                }
                else if (node.Name != "#comment")
                {
                    // "#comment" is the name XmlNode gives comment nodes, so only comments are
                    // skipped. Text and unknown elements are kept as UndefinedElement.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}

using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint
{
    /// <summary>
    /// Fingerprint Image Major Case Print Type
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(MajorCasePrintSegmentOffsetBase))]
    [XmlInclude(typeof(Type13_FingerPositionCodeMajor))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(MajorCasePrintCodeBase))]
    public class Type13_FingerprintImageMajorCasePrint : ContainerElement
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerprintImageMajorCasePrint() { }

        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        public Type13_FingerprintImageMajorCasePrint(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {
            // The major case print block is optional and appears at most once per image.
            CardinalityMin = 0;
            CardinalityMax = 1;

            // No MandatoryElements list is set here, so none of this block's children is listed as
            // required.
            Refine();
        }

        /// <summary>Clean up the node structure for serialization</summary>
        public sealed override void Refine()
        {
            // Check the root node's children
            foreach (System.Xml.XmlNode child in RootNode.ChildNodes)
            {
                // Is the child recognized
                if (child.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerPositionCodeMajor(child, RecordType));
                else if (child.Name == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintCodeBase(child, RecordType));
                else if (child.Name == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintSegmentOffsetBase(child, RecordType));
                else if (child.Name == SharedConstants.CommentId)
                {
                    // Ignore comments, handled by parent element
                }
                else
                {
                    // Unknown children are kept as UndefinedElement, tagged with this block's
                    // Info. Finger position codes above are built as the Major subclass, so they
                    // are checked against its range list and not the position code table.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary> Info represents full serialized definition of the Fingerprint Image Major Case Print</summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageMajorCasePrint", Xml_Namespace.Biom);
    }
}

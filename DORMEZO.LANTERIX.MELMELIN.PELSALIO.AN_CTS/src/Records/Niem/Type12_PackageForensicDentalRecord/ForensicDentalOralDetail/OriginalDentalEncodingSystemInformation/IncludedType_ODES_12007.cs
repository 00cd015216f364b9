/*
 * Defines four value elements for the original dental encoding system information of a type 12
 * record, each pairing a biom element name with its own Info_12_007 description. They share one
 * shape: a static Info naming the XML element, a parameterless constructor for serialization, and
 * an XmlNode constructor that hands the node and record type to ValueElement. The restoration
 * granularity and tooth permanence classes also fix their cardinality at exactly one in both
 * constructors. The morphology numbering and system version classes keep whatever bounds
 * ValueElement gives them.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.ComplexElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation
{
    /// <summary>
    /// ValueElement Type: N/A
    ///	Simple Type: UNKNOWN
    /// </summary>
    [XmlInclude(typeof(Info_12_007_OMPN_2013))]
    public class Type12_MorphologyPositionalNumberingCode_Original_2013 : ValueElement
    {
        /// <summary>
        /// The element name has no Original suffix, so matching goes by this name and namespace
        /// alone, not by the class name.
        /// </summary>
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information(
            "MorphologyPositionalNumberingCode", NiemUtils.Xml_Namespace.Biom);

        public Type12_MorphologyPositionalNumberingCode_Original_2013()
        {
        }

        /// <summary>
        /// Sets no cardinality, unlike the next two classes.
        /// </summary>
        public Type12_MorphologyPositionalNumberingCode_Original_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_007_OMPN_2013();
            }
        }
    }

    /// <summary>
    /// ValueElement Type: N/A
    ///	Simple Type: UNKNOWN
    /// </summary>
    [XmlInclude(typeof(Info_12_007_ORDG_2013))]
    public class Type12_RestorationDataGranularityCode_Original_2013 : ValueElement
    {
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information(
            "RestorationDataGranularityCode", NiemUtils.Xml_Namespace.Biom);

        public Type12_RestorationDataGranularityCode_Original_2013()
        {
            // Min and max of 1 mean the element must appear exactly once; the same pair is
            // repeated in the XmlNode constructor so both ways of building the object carry the
            // bound.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_RestorationDataGranularityCode_Original_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_007_ORDG_2013();
            }
        }
    }

    /// <summary>
    /// ValueElement Type: N/A
    ///	Simple Type: UNKNOWN
    /// </summary>
    [XmlInclude(typeof(Info_12_007_OTPC_2013))]
    public class Type12_ToothPermanenceCategoryCode_Original_2013 : ValueElement
    {
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information(
            "ToothPermanenceCategoryCode", NiemUtils.Xml_Namespace.Biom);

        public Type12_ToothPermanenceCategoryCode_Original_2013()
        {
            // Same exactly-once bound as the granularity code, set here and again in the node
            // constructor.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_ToothPermanenceCategoryCode_Original_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_007_OTPC_2013();
            }
        }
    }

    /// <summary>
    /// ValueElement Type: niem-xsd:normalizedString (512) Simple Type:
    /// STRING(512)
    /// </summary>
    [XmlInclude(typeof(Info_12_007_OSVT_2013))]
    public class Type12_SystemVersionText_Original_2013 : ValueElement
    {
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("SystemVersionText",
            NiemUtils.Xml_Namespace.Biom);

        public Type12_SystemVersionText_Original_2013()
        {
        }

        /// <summary>
        /// Like the morphology code, sets no cardinality of its own; the 512-character length
        /// appears only in the summary, not in any code here.
        /// </summary>
        public Type12_SystemVersionText_Original_2013(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_007_OSVT_2013();
            }
        }
    }
}

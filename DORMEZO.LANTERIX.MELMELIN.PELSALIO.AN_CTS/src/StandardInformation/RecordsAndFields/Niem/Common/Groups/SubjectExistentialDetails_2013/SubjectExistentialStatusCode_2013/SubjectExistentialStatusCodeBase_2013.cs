/*
 * Holds a subject's existential status code (SSC) as a single value element. Parsing comes from
 * ValueElement. This class sets only a value description built for the current RecordType and the
 * Info key that SubjectExistentialDetailsBase_2013 uses to create it and to read its value.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013.SubjectExistentialStatusCode_2013
{
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Makes Info_XX_046_SSC_2013 known to XmlSerializer when it handles this type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_046_SSC_2013))]
    public class SubjectExistentialStatusCodeBase_2013 : ValueElement
    {
        // Empty Constructor
        public SubjectExistentialStatusCodeBase_2013()
        {
        }

        // XML Constructor
        public SubjectExistentialStatusCodeBase_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// ValueDescription property
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A fresh description is built on each read, tied to the RecordType set by the XML
            // constructor.
            get { return new Info_XX_046_SSC_2013(RecordType); }
        }

        /// <summary>
        /// Key that the parent group uses in its mandatory list, in Refine, and to fetch the value
        /// compared with "D".
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SubjectExistentialStatusCode", Xml_Namespace.Biom);
    }
}

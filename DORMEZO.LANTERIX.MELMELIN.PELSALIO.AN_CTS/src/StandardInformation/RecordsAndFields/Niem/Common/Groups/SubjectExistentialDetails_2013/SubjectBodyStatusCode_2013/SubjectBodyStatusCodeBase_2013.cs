/*
 * Holds a subject's body status code (SBSC) as a single value element. Parsing comes from
 * ValueElement. The only specialisations are a value description built for the current RecordType
 * and the Info key that SubjectExistentialDetailsBase_2013 matches when it creates this class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013.SubjectBodyStatusCode_2013
{
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    [XmlInclude(typeof(Info_XX_046_SBSC_2013))]
    public class SubjectBodyStatusCodeBase_2013 : ValueElement
    {
        // Empty Constructor
        public SubjectBodyStatusCodeBase_2013()
        {
        }

        // XML Constructor
        public SubjectBodyStatusCodeBase_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// ValueDescription property
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A fresh description is built on every read using the RecordType given to the XML
            // constructor. Changes made to a returned object are not kept.
            get { return new Info_XX_046_SBSC_2013(RecordType); }
        }

        /// <summary>
        /// Key used both by SubjectExistentialDetailsBase_2013.Refine and by its SBSC presence
        /// check.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SubjectBodyStatusCode", Xml_Namespace.Biom);
    }
}

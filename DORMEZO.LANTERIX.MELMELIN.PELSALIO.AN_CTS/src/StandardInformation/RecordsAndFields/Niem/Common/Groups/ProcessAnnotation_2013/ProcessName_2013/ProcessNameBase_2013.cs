/*
 * Wraps a ProcessName element in the Biom namespace. Parsing is reused unchanged from
 * ProcessNameBase_2011, and both constructors only forward to it. What this class changes is the
 * value description, which becomes Info_XX_902_NAV_2013, and the Info key used to recognise the
 * node.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013.ProcessName_2013
{
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessName;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

    /// <summary>
    /// Makes Info_XX_902_NAV_2013 known to XmlSerializer when it handles this type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_902_NAV_2013))]
    public class ProcessNameBase_2013 : ProcessNameBase_2011
    {
        // Empty Constructor
        public ProcessNameBase_2013()
        {
        }

        // XML Constructor
        public ProcessNameBase_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }
        
        /// <summary>
        /// ValueDescription property
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read, so changes made to a returned
            // instance are not kept. Unlike the sibling 2013 code classes, it takes no RecordType,
            // so the description does not depend on the record being parsed.
            get { return new Info_XX_902_NAV_2013(); }
        }

        /// <summary>
        /// Name and namespace key. A parent's Refine compares its fully qualified element name with
        /// a child node's fully qualified name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ProcessName", Xml_Namespace.Biom);
    }
}

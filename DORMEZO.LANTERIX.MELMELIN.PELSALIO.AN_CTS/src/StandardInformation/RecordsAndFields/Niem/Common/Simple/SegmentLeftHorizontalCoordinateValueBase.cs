/*
 * Represents the Biom SegmentLeftHorizontalCoordinateValue element as a ValueElement. The XML
 * constructor hands the node, record type and field number to the base, and ValueDescriptions
 * passes those same two numbers on, so the description matches whichever record and field holds
 * the element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple

{
    /// <summary>
    /// Makes the description type known to XmlSerializer where it appears in place of its base
    /// type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    public class SegmentLeftHorizontalCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("SegmentLeftHorizontalCoordinateValue", Xml_Namespace.Biom);

        #region Constructors

        public SegmentLeftHorizontalCoordinateValueBase()
        {
        }

        public SegmentLeftHorizontalCoordinateValueBase(XElement root, uint recType, uint fldNum) : base(root, recType, fldNum)
        {
        }

        #endregion

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // A new description is built on each read from RecordType and FieldNumber as they
            // stand at that moment.
            get { return new Info_XX_YYY_LHC_2011(RecordType, FieldNumber); }
        }

        #endregion
    }
}

/*
 * A NIEM leaf element that adds nothing to its base except two pass-through constructors and one
 * shared static Info holding its XML element name and namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements
{
    /// <summary>
    /// nc:Year
    /// xs:token datatype
    /// </summary>
    public class Year : NiemLeafElement
    {
        #region Constructors
        public Year() : base() { }
        public Year(XmlNode root, uint recType) : base(root, recType) { }
        #endregion

        /// <summary>
        /// Static, so one instance serves every Year and can be read without creating an element.
        /// </summary>
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("Year", NiemUtils.Xml_Namespace.Nc);
    }
}

using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements
{
    /// <summary>
    /// NIEM leaf element for a date; refinement does nothing and Info identifies the matching XML
    /// element and namespace.
    /// </summary>
    public class Date : NiemLeafElement
    {
        #region Constructors

        public Date()
            : base()
        { }

        public Date(XmlNode root, uint recType)
            : base(root, recType)
        { }
        #endregion
        #region Refinement Methods

        public override void Refine()
        { }

        #endregion
        #region Validation Methods
        /// <summary>
        /// Information to tell me that this particular xml file is for this type of field
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Date", Xml_Namespace.Nc);

        #endregion
    }
}

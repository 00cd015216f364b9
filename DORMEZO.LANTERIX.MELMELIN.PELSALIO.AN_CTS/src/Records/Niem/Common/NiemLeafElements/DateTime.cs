/*
 * Declares a NIEM leaf element type whose static Info pairs the name DateTime with the Nc
 * namespace; its constructors either build an empty element or pass an XML node and record type on
 * to the NiemLeafElement base.
 */
using System.Xml;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements
{
    public class DateTime: NiemLeafElement
    {
        #region Fields / Properties

        public static readonly Xml_Information Info = new Xml_Information(nameof(DateTime), Xml_Namespace.Nc);

        #endregion

        #region Objects / IDisposable / Cloneable

        public DateTime()
        {
        }

        public DateTime(XmlNode root, uint recType) : base(root, recType)
        {
        }

        #endregion
    }
}

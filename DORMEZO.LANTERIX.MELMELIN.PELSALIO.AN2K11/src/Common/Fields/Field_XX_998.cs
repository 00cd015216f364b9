using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    ///<summary>
    ///xx.998, Geographic Sample Acquisition Location
    ///</summary>
    [XmlInclude(typeof(LTS))]
    [XmlInclude(typeof(ELE))]
    [XmlInclude(typeof(UTE))]
    [XmlInclude(typeof(LTD))]
    [XmlInclude(typeof(LTM))]
    [XmlInclude(typeof(LGD))]
    [XmlInclude(typeof(LGM))]
    [XmlInclude(typeof(LGS))]
    [XmlInclude(typeof(GCN))]
    [XmlInclude(typeof(GDC))]
    [XmlInclude(typeof(OCV))]
    [XmlInclude(typeof(GCE))]
    [XmlInclude(typeof(GCM))]
    [XmlInclude(typeof(GRT))]
    [XmlInclude(typeof(OSI))]
    public partial class Field_XX_998
    {
        /// <summary>
        /// May include trailing Z
        /// </summary>
        private static readonly byte[] SpecialZ = new byte[] { 0x5A };
        /// <summary>
        /// Just period
        /// </summary>
        private static readonly byte[] SpecialDot = new byte[] { 0x2E };
        /// <summary>
        /// Dash and/or period
        /// </summary>
        private static readonly byte[] SpecialDashDot = new byte[] { 0x2D, 0x2E };
    }
}

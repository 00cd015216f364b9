/*
 * Declares the Nc-namespace DateTime leaf, which only forwards its node and record type to
 * NiemLeafElement. Within this namespace an unqualified DateTime refers to this class, not
 * System.DateTime.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements
{
    using Classes;
    using Classes.Elements;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using System.Xml;

    public class DateTime : NiemLeafElement
    {
        public DateTime()
        {
        }

        #region Initialization
        public DateTime(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public static readonly Xml_Information Info = new Xml_Information("DateTime", Xml_Namespace.Nc);
        #endregion
    }
}

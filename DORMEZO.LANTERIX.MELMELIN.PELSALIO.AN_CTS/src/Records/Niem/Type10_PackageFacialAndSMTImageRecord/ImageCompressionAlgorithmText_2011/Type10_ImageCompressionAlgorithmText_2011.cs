/*
 * Represents the image compression algorithm text element of a type-10 record, with its allowed
 * values supplied by the 2011 description list. Its XML constructor passes the literal record type
 * 10 instead of taking one from the caller, and sets no cardinality bounds of its own. The 2013
 * subclass keeps that constructor and changes only the value list.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCompressionAlgorithmText_2011
{
    /// <summary>
    /// Registers the 2011 compression description type so the serializer can handle what
    /// ValueDescriptions returns.
    /// </summary>
    [XmlInclude(typeof(Info_10_011_CGA_2011))]
    public class Type10_ImageCompressionAlgorithmText_2011 : ValueElement
    {
        #region -Fields & properties-

        /// <summary>
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

        #endregion

        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type10_ImageCompressionAlgorithmText_2011()
        {
        }

        /// <summary>
        /// </summary>
        public Type10_ImageCompressionAlgorithmText_2011(XmlNode root)
            : base(root, 10)
        {
        }

        /// <summary>
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read, and the 2013 subclass replaces it
            // with its own list.
            get { return new Info_10_011_CGA_2011(); }
        }

        #endregion
    }
}

/*
 * Extends the 2011 compression algorithm text element and returns the 2013 description list
 * instead. Everything else is inherited, including the record type 10 that the 2011 constructor
 * passes to its base. Its Info repeats the parent's element name and namespace, so both classes
 * match the same XML element.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCompressionAlgorithmText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCompressionAlgorithmText_2013
{
    /// <summary>
    /// Registers the 2013 compression description type with the XML serializer.
    /// </summary>
    [XmlInclude(typeof(Info_10_011_CGA_2013))]
    public class Type10_ImageCompressionAlgorithmText_2013 : Type10_ImageCompressionAlgorithmText_2011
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
        public Type10_ImageCompressionAlgorithmText_2013()
        {
        }

        /// <summary>
        /// </summary>
        public Type10_ImageCompressionAlgorithmText_2013(XmlNode root)
            : base(root)
        {
        }

        /// <summary>
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // Overrides the 2011 list, so code that reads ValueDescriptions through this object
            // gets the 2013 values, as a new object each time.
            get { return new Info_10_011_CGA_2013(); }
        }

        #endregion
    }
}

/*
 * Wraps the image category code value element and links its value to one fixed set of value
 * descriptions.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode {
    /// <summary>
    /// Lets XmlSerializer know the description type returned by ValueDescriptions.
    /// </summary>
    [XmlInclude(typeof(Info_10_003_IMT_2011))]
    public class Type10_ImageCategoryCode : ValueElement {
        #region _info
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageCategoryCode",
            Xml_Namespace.Biom);
        #endregion _info

        public Type10_ImageCategoryCode() : base() {

        }

        public Type10_ImageCategoryCode(
            XmlNode root,
            uint recType) : base(root, recType) {

        }

        /// <summary>
        /// Each read builds a new description object, so no instance is shared between reads or
        /// callers. Unlike the distortion codes, this class sets no field number, mnemonic or
        /// character constraints.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_003_IMT_2011(); } }
    }
}

using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText
{
    /// <summary>
    /// Free-text description of a physical feature. Its content is opaque, so only its length and
    /// characters are checked.
    /// </summary>
    public class Type10_PhysicalFeatureDescriptionText : ValueElement
    {
        #region Xml_Information

        /// <summary>
        /// Information related to the Type10_PhysicalFeatureDescriptionText simple element.
        /// Note that the PhysicalFeatureDescriptionText is OPAQUE!
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureDescriptionText", Xml_Namespace.Biom);

        #endregion Xml_Information
        #region Constructors

        public Type10_PhysicalFeatureDescriptionText()
        {
        }
        /// <summary>
        /// Main constructor for Type10_PhysicalFeatureDescriptionText.
        /// </summary>
        /// <param name="root">is the root XML node from which the instance is created.</param>
        /// <param name="recType">is the record type.</param>
        public Type10_PhysicalFeatureDescriptionText(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 256, new Unicode()))
        {
            FieldNumber = 42;
            Mnemonic = An2K11Tags.FieldMnem.TDS;
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion Constructors

        #region Element

        public override void Test()
        {
            base.Test();
        }


        #endregion Element

        #region Validation

        /// <summary> 
        /// Tests if the PhysicalFeatureDescriptionText value is within the accepted range defined in AN2K11-xml. 
        /// </summary>    
        /// <returns>Result</returns>
        protected override Result TestValue()
        {
            // The opaque test takes the place of any table or range check, since the text carries
            // no code values.
            return ValueElementTests.TestOpaqueValue(this, An2K11_Xml.Niem);
        }

        #endregion Validation
    }
}

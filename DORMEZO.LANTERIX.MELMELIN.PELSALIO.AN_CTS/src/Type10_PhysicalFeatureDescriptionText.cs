/*
 * Models field 42 of the Type 10 record as one optional XML value element. The XElement
 * constructor hands the character rule to the base and then sets numbering and cardinality.
 * Testing runs through the base Test, and the value check uses the shared opaque-value test.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.
PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText
{
    /// <summary>
    /// Free text description of the feature; any Unicode text from 1 to 256 characters is accepted.
    /// </summary>
    public class Type10_PhysicalFeatureDescriptionText : ValueElement
    {
        #region Members

        public static readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureDescriptionText", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Leaves field number, mnemonic and cardinality at their defaults, since only the XElement
        /// constructor sets them.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionText()
        {

        }

        /// <summary>
        /// The base constructor runs first with the 1 to 256 Unicode constraint, so the assignments
        /// below come after it.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionText(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 256, new Unicode()))
        {
            FieldNumber = 42;
            Mnemonic = "TDS";
            // A minimum of 0 and a maximum of 1 make the field optional and non-repeating.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Overrides of ValueElement

        /// <summary>
        /// Defers wholly to the base test.
        /// </summary>
        public override void Test()
        { base.Test(); }

        #endregion

        #region Overrides of XmlElementParent

        /// <summary>
        /// The value is treated as opaque text, so only the character and length rules apply and no
        /// table lookup is made.
        /// </summary>
        public override Result TestValue()
        { return ValueElementTests.TestOpaqueValue(this, SharedConstants.Niem); }

        #endregion
    }
}

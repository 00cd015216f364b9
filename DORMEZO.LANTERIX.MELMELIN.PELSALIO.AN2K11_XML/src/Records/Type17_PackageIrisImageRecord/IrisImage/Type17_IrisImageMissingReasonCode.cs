using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using MelmelinLib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    /// <summary>
    /// A class representation of the IrisImageMissingReasonCode XML Element. Captures the 
    /// reason why an iris is missing.
    /// </summary>
    public class Type17_IrisImageMissingReasonCode : ValueElement
    {
        #region Fields

        public static readonly Xml_Information Info = new Xml_Information("IrisImageMissingReasonCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type17_IrisImageMissingReasonCode() { }
        /// <summary>
        /// Constructor that takes a string, which is an XmlNode version of the
        /// IrisImageMissingReasonCode element.
        /// <param name="root">The root XmlNode of the IrisImageMissingReasonCode</param> 
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        /// </summary>
        public Type17_IrisImageMissingReasonCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2u, 2u, new Alphabetic())) 
        {
            // Field 17.028 (DME); the value must be exactly two alphabetic characters, checked by
            // the constraints passed to the base constructor.
            FieldNumber = 28;
            Mnemonic = "DME";
            // The element is optional and may occur at most once in its parent.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }





        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
        }

        // 17.028 DESIGNATED MISSING EYE (DME)

        protected override MelmelinLib.Classes.Result TestValue()
        {
            // The value is read honouring AllowWhiteSpace, so surrounding whitespace can make an
            // otherwise valid code fail the membership test.
            var tnr = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);
            // Only these two codes pass; the comparison is against exact strings, so lowercase
            // "ma" is rejected.
            string[] acceptableValues = { "MA", "UC" };
            return MelmelinLib.AssertTest.MemberOf(MelmelinLib.Enumerations.eLevel.L1, tnr, value, acceptableValues);
        }


        #endregion
    }
}

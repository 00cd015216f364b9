using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using MelmelinLib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
    /// <summary>
    /// A class representation of the FingerprintImageStitchedIndicator element
    /// (see the Element comment.
    /// </summary>
    public class Type14_FingerprintImageStitchedIndicator : ValueElement
    {
        #region Fields

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageStitchedIndicator", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type14_FingerprintImageStitchedIndicator() { }
        /// <summary>
        /// Constructor that takes a string (an XmlNode version of the
        /// FingerprintImageStitchedIndicator element).
        /// </summary>
        /// <param name="root">The root XmlNode of the FingerprintImageStitchedIndicator element.</param>
        public Type14_FingerprintImageStitchedIndicator(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1u, 1u, new Alphabetic())) 
        {
            // Field 14.027 (SIF); exactly one alphabetic character is allowed, and the element is
            // optional with at most one occurrence.
            FieldNumber = 27;
            Mnemonic = "SIF";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }

        // 14.027 STITCHED IMAGE FLAG (SIF)
        protected override MelmelinLib.Classes.Result TestValue()
        {
            var tnr = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            // Only "Y" passes; the flag is either present with "Y" or left out, so "N" is
            // rejected.
            return MelmelinLib.AssertTest.Equal(MelmelinLib.Enumerations.eLevel.L1, tnr, value, "Y", false);
        }


        #endregion
    }
}

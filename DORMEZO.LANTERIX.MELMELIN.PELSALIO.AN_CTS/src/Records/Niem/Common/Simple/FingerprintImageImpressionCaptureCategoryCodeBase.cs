using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfacess;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    /// <summary>This is a Code for indicating the reason why a fingerprint image was captured.
    /// [RALSAVIA Code KDC] 
    /// </summary>
    [Serializable]
    public abstract class FingerprintImageImpressionCaptureCategoryCodeBase : ValueElement
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public FingerprintImageImpressionCaptureCategoryCodeBase() { }
        /// <summary>
        /// Constructor
        /// </summary>
        protected FingerprintImageImpressionCaptureCategoryCodeBase(System.Xml.XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Field 3, mnemonic IMP. The base constraint allows one or two numeric characters, so
            // "4" and "04" pass the format, while "104" or "A" fail it.
            FieldNumber = 3;
            Mnemonic = "IMP";
        }

        /// <summary>
        /// Override of ValueElement Test
        /// </summary>
        public override void Test()
        {
            // This runs only the ValueElement checks. The allowed impression codes are tested in a
            // derived TestValue.
            base.Test();
        }

        /// <summary> Info represents full serialized definition of the Fingerprint Image Impression Capture Category Code</summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageImpressionCaptureCategoryCode", Xml_Namespace.Biom);
    }
}

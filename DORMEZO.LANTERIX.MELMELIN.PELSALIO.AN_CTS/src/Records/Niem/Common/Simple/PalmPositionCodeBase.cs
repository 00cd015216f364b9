using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    /// <summary>
    /// Defines the hands, and digits contained in tenprint rolled and plain images.
    /// </summary>
    public abstract class PalmPositionCodeBase : ValueElement
    {
        /// <summary>
        /// Shared by every position code subclass. Parent containers match child nodes by this name
        /// and list it among their mandatory elements.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmPositionCode", Xml_Namespace.Biom);

        /// <summary>
        /// Blank Constructor. Should only be used for prototype instantiation.
        /// </summary>
        public PalmPositionCodeBase() { }


        /// <summary>
        /// Sets the field number and the mnemonic. The value is numeric with 1 to 2 characters.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        /// <param name="fldNum"></param>
        protected PalmPositionCodeBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = fldNum;
            // This is only the default mnemonic. A subclass constructor runs after this one and
            // can replace it.
            Mnemonic = "FGP";
        }

        /// <summary>
        /// Here only the character constraints are checked: one or two numeric characters, so "1"
        /// or "25" pass and "123" fails. The position code table lookup happens in
        /// Type13_PalmPositionCode.TestValue.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Valid value for this codes are defined in Table 8, Finger/Palm Position Codes
        }
    }
}

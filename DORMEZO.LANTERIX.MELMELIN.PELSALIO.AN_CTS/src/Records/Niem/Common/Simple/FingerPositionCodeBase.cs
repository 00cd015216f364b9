/*
 * Shared base for finger position code elements: it hands ValueElement a numeric character
 * constraint with bounds 1 and 2, takes the field number from the subclass and always sets the
 * mnemonic to FGP.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public abstract class FingerPositionCodeBase : ValueElement
    {
        #region Constructors
        /// <summary>
        /// Sets no field number, mnemonic or constraint; XmlSerializer needs a public parameterless
        /// constructor on the types it handles.
        /// </summary>
        public FingerPositionCodeBase() { }

        /// <summary>
        /// Being protected on an abstract class, only subclass constructors reach this;
        /// Type04_FingerPositionCode passes field number 4.
        /// </summary>
        protected FingerPositionCodeBase(XmlNode root, uint recType, uint fldNum) : base(root, recType,
            new CharacterConstraints(1,2, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "FGP";
        }

        #endregion

        #region Properties

        /// <summary>
        /// The new modifier hides the base Info, and FingerprintImagePosition matches its children
        /// against this one.
        /// </summary>
        public static new readonly Xml_Information Info =
            new Xml_Information("FingerPositionCode", Xml_Namespace.Biom);

        #endregion

        #region Methods

        #region Test
        public override void Test()
        {
            base.Test();
        }
        #endregion
        #endregion
    }
}

/*
 * Defines an abstract value element in the Biom namespace for the finger position code, built from
 * an XML node, a record type and a field number. The protected constructor hands ValueElement a
 * numeric length constraint of 1 to 2, then sets the field number and mnemonic. Test adds nothing
 * to the inherited checks.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;

    // <xs:element name="FingerPositionCode" type="niem-xs:unsignedIntCodeSimpleType">

    public abstract class FingerPositionCodeBase : ValueElement
    {
        /// <summary>
        /// Static, so every subclass shares this one name and namespace pair.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerPositionCode", Xml_Namespace.Biom);

        /// <summary>
        /// Sets no field number, mnemonic or constraints.
        /// </summary>
        public FingerPositionCodeBase()
        { }

        /// <summary>
        /// Subclasses supply the field number. The value must be 1 or 2 numeric characters, and
        /// with no TestValue override only the base checks apply.
        /// </summary>
        protected FingerPositionCodeBase(XElement root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // This runs after the base constructor has finished.
            FieldNumber = fldNum;
            Mnemonic = "FGP";
        }

        /// <summary>
        /// Runs only the ValueElement checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}

/*
 * Abstract base for a palm position code field. Derived classes pass the field number, while the
 * mnemonic and a numeric constraint of 1 to 2 characters are fixed here. No value test is
 * overridden, so the value is checked only by what the base class does.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public abstract class PalmPositionCodeBase : ValueElement
    {
        public PalmPositionCodeBase() { }

        /// <summary>
        /// Protected, so only derived classes choose the field number; a derived class passing 5
        /// would report field 5 with the same mnemonic and constraint.
        /// </summary>
        protected PalmPositionCodeBase(XElement root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 2, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "FGP";
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "PalmPositionCode",
                Xml_Namespace.Biom
                );


        public override void Test()
        {
            base.Test();
        }
    }
}

/*
 * Abstract base for a plantar position code field that uses the same mnemonic and the same 1-to-2
 * digit numeric constraint as the palm code; derived classes supply only the field number. With no
 * TestValue override, the value gets no range or table check here.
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
    public abstract class PlantarPositionCodeBase : ValueElement
    {
        public PlantarPositionCodeBase() { }

        /// <summary>
        /// Protected, so only derived classes can set the field number; the mnemonic cannot be
        /// changed through this constructor.
        /// </summary>
        protected PlantarPositionCodeBase(XElement root, uint recType, uint fldNum)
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
                "PlantarPositionCode",
                Xml_Namespace.Biom
                );

        /// <summary>
        /// Adds no checks of its own and runs the base test unchanged.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}

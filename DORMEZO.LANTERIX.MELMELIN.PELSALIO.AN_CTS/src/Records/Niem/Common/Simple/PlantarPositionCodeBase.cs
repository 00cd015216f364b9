/*
 * Defines a value element for plantar position codes that allows one to two numeric characters.
 * The protected constructor stores the field number its caller gives and sets the mnemonic to
 * "FGP". Test only runs the base checks.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public abstract class PlantarPositionCodeBase : ValueElement
    {
        //Constructors
        public PlantarPositionCodeBase() { }
        protected PlantarPositionCodeBase(XmlNode root, uint recType, uint fldNum): base (root, recType,
            new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = fldNum;
            // This is only a default, because Type13_PlantarPositionCode overwrites it with the
            // mnemonic its own caller passes.
            Mnemonic = "FGP";
        }
        //Constants
        public static readonly Xml_Information Info = new Xml_Information("PlantarPositionCode", Xml_Namespace.Biom);
        //Test Validity
        public override void Test()
        {
            base.Test();
        }
    }
}

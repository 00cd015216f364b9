/*
 * Abstract base for plantar position codes in the Biom namespace. It fixes the character rule and
 * the default mnemonic, while subclasses supply the field number through the protected
 * constructor.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    using Classes;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using System.Xml;

    public abstract class PlantarPositionCodeBase :Classes.Elements.ValueElement
    {
        public PlantarPositionCodeBase()
        {
        }

        #region Initialization
        protected PlantarPositionCodeBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1,2,new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "FGP";
        }

        public static readonly Xml_Information Info = new Xml_Information("PlantarPositionCode", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
        }
        #endregion
    }
}

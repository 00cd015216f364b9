/*
 * Describes field 904, with mnemonic MOD, a mandatory Unicode text for a device model. Every
 * property override returns either a constant or a new constraint. Only the record type passed at
 * construction is stored, so instances differ only in that value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_904_MOD_2011
        : ValueDescriptions
    {
	    /// <summary>
	    /// Leaves the record type at 0.
	    /// </summary>
	    public Info_XX_904_MOD_2011()
        {
        }

	    public Info_XX_904_MOD_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Uses the same bounds, 1 and 50, as the make and serial number descriptions of
                // field 904.
                return new CharacterConstraints(1, 50, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Model"; }
        }

        public override uint FieldNumber
        {
            get { return 904; }
        }

        public override string Mnemonic
        {
            // The mnemonic and the description text are all that set this apart from the MAK and
            // SER descriptions.
            get { return "MOD"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the string type with the Opaque test, as the other field 904 descriptions
                // do.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
	    }

	    uint recType;
	    [System.Xml.Serialization.XmlIgnore]
	    uint RecType {
		    get {return recType;}
		    set {recType=value;}
        }
    }
}

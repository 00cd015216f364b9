/*
 * Describes field 904, with mnemonic SER, a mandatory Unicode serial number. Callers read its
 * properties to get the field number, condition, character rule and value rule. None of these
 * depend on state except RecordType, which returns what the constructor stored.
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
    public class Info_XX_904_SER_2011
        : ValueDescriptions
    {
	    public Info_XX_904_SER_2011()
        {
        }

	    public Info_XX_904_SER_2011(uint recordType)
        {
		    // Sets the private RecType, whose XmlIgnore attribute keeps it out of XML
		    // serialization.
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Uses the Unicode type rather than a numeric set, with bounds 1 and 50.
                return new CharacterConstraints(1, 50, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            // Mandatory, as the MAK and MOD descriptions are.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Serial Number"; }
        }

        public override uint FieldNumber
        {
            get { return 904; }
        }

        public override string Mnemonic
        {
            get { return "SER"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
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

/*
 * Describes field 902, with mnemonic OWN, a mandatory Unicode text for an algorithm owner, checked
 * by character set, bounds and an Opaque value test. The constructor that takes a record type is
 * the only way to set what RecordType returns. The parameterless constructor leaves it at 0.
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
    public class Info_XX_902_OWN_2011
        : ValueDescriptions
    {
	    public Info_XX_902_OWN_2011()
        {
        }

	    public Info_XX_902_OWN_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Uses the same rule as the NAV field: Unicode characters with bounds 1 and 64,
                // rebuilt on every read.
                return new CharacterConstraints(1, 64, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Algorithm Owner"; }
        }

        public override uint FieldNumber
        {
            get { return 902; }
        }

        public override string Mnemonic
        {
            // The mnemonic separates this description from the others that also report field 902.
            get { return "OWN"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the Opaque test in place of a value list or range.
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

/*
 * Describes field 902, with mnemonic NAV, a mandatory Unicode text naming a processing algorithm
 * and its version. Properties return constants or fresh constraint objects. The only stored state
 * is the record type given to the constructor, and a subclass changes only the character rule.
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
    public class Info_XX_902_NAV_2011
        : ValueDescriptions
    {
	    public Info_XX_902_NAV_2011()
        {
        }

	    public Info_XX_902_NAV_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Allows Unicode text within the bounds 1 and 64. The subclass keeps every other
                // rule of this class but passes null in place of 64.
                return new CharacterConstraints(1, 64, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Processing Algorithm Name / Version"; }
        }

        public override uint FieldNumber
        {
            // Field 902 is shared with the GMT, OWN and PRO descriptions, so the mnemonic is what
            // tells them apart.
            get { return 902; }
        }

        public override string Mnemonic
        {
            get { return "NAV"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
			    // The value is a string checked with the Opaque test rather than a member list.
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

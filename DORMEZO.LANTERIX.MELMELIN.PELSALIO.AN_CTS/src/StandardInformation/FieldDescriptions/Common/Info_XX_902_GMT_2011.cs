/*
 * Describes field 902, with mnemonic GMT, a mandatory string whose two bounds are both 15 and
 * which allows leading zeros. Its character rule takes numeric characters plus one extra
 * character, passed in as a byte. A subclass replaces only CharFormat, so every other property
 * here also governs that subclass.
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
    public class Info_XX_902_GMT_2011
        : ValueDescriptions
    {
	    public Info_XX_902_GMT_2011()
        {
        }

	    public Info_XX_902_GMT_2011(uint recordType)
        {
		    RecType = recordType;
        }

        public override bool AllowLeadingZeros
        {
          	// Overridden to true, so a value that begins with 0 is not flagged for that reason.
          	get { return true; }
        }

        public override CharacterConstraints CharFormat
        {
		    get {
                // Both bounds are 15. The byte array adds the character Z to the numeric set and
                // is built anew on every read.
                return new CharacterConstraints(15, 15, new NumericSpecial(new byte[]{(byte)'Z'}));
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Greenwich Mean Time"; }
        }

        public override uint FieldNumber
        {
            get { return 902; }
        }

        public override string Mnemonic
        {
            get { return "GMT"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
			    // Pairs the string type with the Complex test, the same pairing the DUI field
			    // (903) uses.
			    return new ValueConstraints(eValueType.String, new Complex());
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

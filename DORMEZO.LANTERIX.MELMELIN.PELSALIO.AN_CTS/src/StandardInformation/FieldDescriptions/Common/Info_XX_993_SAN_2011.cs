/*
 * Describes field 993, with mnemonic SAN, an optional Unicode text naming a source agency. Callers
 * read its overrides for the rules. The record type given to the constructor is the only value
 * kept per instance.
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
    public class Info_XX_993_SAN_2011
        : ValueDescriptions
    {
	    public Info_XX_993_SAN_2011()
        {
        }

	    public Info_XX_993_SAN_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    // Allows Unicode characters with bounds 1 and 125, and returns a new object each time
		    // it is read.
		    get { return new CharacterConstraints(1,125,new Unicode()); }
	    }

        public override eCondition CondCode
        {
            // Optional, like fields 47, 903 and 992 here.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Source Agency Name"; }
        }

        public override uint FieldNumber
        {
            get { return 993; }
        }

        public override string Mnemonic
        {
            get { return "SAN"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the Opaque test on a string value, as the other free-text fields do.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
	    }

	    /// <summary>
	    /// Backing field for RecType; it stays 0 until the record-type constructor sets it.
	    /// </summary>
	    uint recType;
	    [System.Xml.Serialization.XmlIgnore]
	    uint RecType {
		    get {return recType;}
		    set {recType=value;}
        }
    }
}

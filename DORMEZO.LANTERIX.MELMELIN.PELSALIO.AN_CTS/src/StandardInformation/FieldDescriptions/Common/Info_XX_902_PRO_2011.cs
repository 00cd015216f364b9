/*
 * Describes field 902, with mnemonic PRO, a mandatory Unicode processing description. Properties
 * return constants or newly built constraints. The record type passed to the constructor is kept
 * in a private property that XML serialization skips, and a subclass replaces only CharFormat.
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
    public class Info_XX_902_PRO_2011
        : ValueDescriptions
    {
	    public Info_XX_902_PRO_2011()
        {
        }

	    public Info_XX_902_PRO_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Allows Unicode characters with bounds 1 and 255, wider than the 64 that the NAV
                // and OWN descriptions of the same field number use.
                return new CharacterConstraints(1, 255, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            // Mandatory, like each of the other field 902 descriptions here.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Processing Description"; }
        }

        public override uint FieldNumber
        {
            get { return 902; }
        }

        public override string Mnemonic
        {
            get { return "PRO"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Each read yields a new ValueConstraints, so callers cannot alter the rule that
                // other callers see.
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

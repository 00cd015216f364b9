/*
 * Describes field 992, with mnemonic T2C, an optional numeric cross reference. The field carries
 * one rule for its characters and a second for its value as a non-negative integer. Both rules are
 * built fresh on every read, and only the record type is stored.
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
    public class Info_XX_992_T2C_2013
        : ValueDescriptions
    {
	    public Info_XX_992_T2C_2013()
        {
        }

	    public Info_XX_992_T2C_2013(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Allows numeric characters with bounds 1 and 2, which matches the one or two
                // digits of the 0 to 99 value range below.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override eCondition CondCode
        {
            // Optional, so RecordType and the other rules apply only when the field is checked.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Type-2 Record Cross Reference"; }
        }

        public override uint FieldNumber
        {
            get { return 992; }
        }

        public override string Mnemonic
        {
            get { return "T2C"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // The range bounds are given as strings, 0 and 99, and the value type is
                // NonNegativeInteger rather than String. For example, 42 lies inside the range and
                // 100 does not.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0","99"));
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

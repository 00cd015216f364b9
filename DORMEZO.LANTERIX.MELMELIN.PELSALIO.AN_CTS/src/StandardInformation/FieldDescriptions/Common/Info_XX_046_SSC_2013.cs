/*
 * Describes field 46, with mnemonic SSC, for a given record type: it is mandatory, has a character
 * rule and allows a fixed set of values. A caller builds it with or without a record type and then
 * reads the overridden properties. Every property except RecordType returns a fixed answer.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_046_SSC_2013
        : ValueDescriptions
    {
	    /// <summary>
	    /// Leaves the record type at 0, the default for a uint field.
	    /// </summary>
	    public Info_XX_046_SSC_2013()
        {
        }

	    public Info_XX_046_SSC_2013(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // A new constraint object is built on every read, so a change a caller makes to
                // one result never reaches the next read. Both bounds are 1 and the character type
                // is alphabetic.
                return new CharacterConstraints(1,1,new Alphabetic_An2K13());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Subject Status Code"; }
        }

        public override uint FieldNumber
        {
            get { return 46; }
        }

        public override string Mnemonic
        {
            get { return "SSC"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
			    // The value is checked as a string against a membership test of exactly three
			    // listed strings.
			    return new ValueConstraints(eValueType.String, new MemberOf(new List<string>(){"X","A","D"}));
		    }
	    }

	    uint recType;
	    /// <summary>
	    /// Holds the record type that RecordType returns; the XmlIgnore attribute keeps it out of
	    /// XML serialization.
	    /// </summary>
	    [System.Xml.Serialization.XmlIgnore]
	    uint RecType {
		    get {return recType;}
		    set {recType=value;}
        }
    }
}

/*
 * Describes field 47, with mnemonic CON, an optional Unicode text field for whichever record type
 * the constructor receives. Each property override returns either a constant or a newly built
 * constraint. The object keeps no state beyond the stored record type.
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
    public class Info_XX_047_CON_2013
        : ValueDescriptions
    {
	    /// <summary>
	    /// Without a record type, RecordType reports 0, the default value of the uint field.
	    /// </summary>
	    public Info_XX_047_CON_2013()
        {
        }

	    public Info_XX_047_CON_2013(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get
		    {
			    // Allows Unicode characters within the bounds 1 and 1000. The constraint object is
			    // rebuilt on every read.
			    return new CharacterConstraints(1, 1000, new Unicode());
		    }
	    }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Capture Organization Name"; }
        }

        public override uint FieldNumber
        {
            get { return 47; }
        }

        public override string Mnemonic
        {
            get { return "CON"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the Opaque test here instead of a list or range of allowed values.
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

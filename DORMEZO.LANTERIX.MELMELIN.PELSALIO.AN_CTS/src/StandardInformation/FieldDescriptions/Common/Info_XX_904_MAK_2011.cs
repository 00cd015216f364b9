/*
 * Describes field 904, with mnemonic MAK, a mandatory Unicode text for a device make. It matches
 * the MOD and SER descriptions in every rule except mnemonic and description text. A change to
 * their shared bounds has to be repeated in each of the three.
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
    public class Info_XX_904_MAK_2011
        : ValueDescriptions
    {
	    public Info_XX_904_MAK_2011()
        {
        }

	    /// <summary>
	    /// Keeps the record type for RecordType; without this constructor it stays 0.
	    /// </summary>
	    public Info_XX_904_MAK_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Allows Unicode characters with bounds 1 and 50, and builds the object anew on
                // every read.
                return new CharacterConstraints(1, 50, new Unicode());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Make"; }
        }

        public override uint FieldNumber
        {
            // Field 904 is shared with MOD and SER, and the mnemonic tells them apart.
            get { return 904; }
        }

        public override string Mnemonic
        {
            get { return "MAK"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the Opaque test rather than a list of allowed makes.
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

/*
 * Describes field 903, with mnemonic DUI, an optional device identifier made of printable ASCII
 * characters. Its rules come back from property overrides, and each constraint is built fresh on
 * every read. The record type from the constructor is the only stored value.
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
    public class Info_XX_903_DUI_2011
        : ValueDescriptions
    {
	    public Info_XX_903_DUI_2011()
        {
        }

	    /// <summary>
	    /// Stores the record type through the private RecType property.
	    /// </summary>
	    public Info_XX_903_DUI_2011(uint recordType)
        {
		    RecType = recordType;
        }

	    public override CharacterConstraints CharFormat
        {
		    get {
                // Allows printable ASCII characters within the bounds 13 and 16, unlike the
                // Unicode sets of most fields here.
                return new CharacterConstraints(13, 16, new AsciiPrintable());
		    }
        }

        public override eCondition CondCode
        {
            // Optional, whereas the field 904 descriptions are mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Device Unique Identifier"; }
        }

        public override uint FieldNumber
        {
            get { return 903; }
        }

        public override string Mnemonic
        {
            get { return "DUI"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
	    {
		    get
		    {
                // Uses the Complex test, as the GMT field does, in place of an Opaque test.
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

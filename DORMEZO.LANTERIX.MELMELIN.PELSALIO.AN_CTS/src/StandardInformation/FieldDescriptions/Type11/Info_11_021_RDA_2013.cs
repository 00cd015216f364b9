/*
 * Describes the redaction authority organization name in record 11, field 21: Unicode text checked
 * with a String value type and an Opaque test, and marked Dependent. It shares record type and
 * field number with the RDI and COM descriptions, and its RDA mnemonic tells it apart from them.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{

    /// <summary>
    /// Redaction authority organization name in field 11.021, Dependent.
    /// </summary>
    public class Info_11_021_RDA_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Allows 1 to 300 Unicode characters, the longest bounded text among these Type 11
            // descriptions.
            get { return new CharacterConstraints(1, 300U, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // The Opaque test sets no list, range or pattern on the name, so the length and
            // character rules in CharFormat are its only limits.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.Opaque()); }
        }

        public override string Mnemonic
        {
            // RDA separates this entry from the other two field 21 descriptions, which return the
            // same RecordType and FieldNumber.
            get { return "RDA"; }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Dependent, where RDI is Mandatory and COM is Optional, so the three field 21 entries
            // carry three different conditions.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Redaction Authority Organization Name"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 21; }
        }
    }
}

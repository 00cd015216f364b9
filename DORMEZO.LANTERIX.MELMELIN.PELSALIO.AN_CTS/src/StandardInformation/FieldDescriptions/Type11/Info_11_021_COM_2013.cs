/*
 * Describes the free-text comment subfield of record 11, field 21 as Unicode characters with a
 * String value type and an Opaque value test rather than a range, list or pattern. It returns the
 * same record type and field number as the RDA and RDI descriptions and is told apart from them by
 * its COM mnemonic.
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
    /// Comment subfield of field 11.021. It is Optional, like the 11.012 comment, whereas the
    /// 11.013 and 11.014 comments are Dependent. Null is passed as the maximum length, leaving only
    /// the one-character minimum.
    /// </summary>
    public class Info_11_021_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, null, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Same String and Opaque pairing as RDA, so the text itself meets no list, range or
            // pattern here; only CharFormat limits it.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.Opaque()); }
        }

        /// <summary>
        /// COM alone does not pick out this entry; it is identified by this mnemonic together with
        /// record type 11 and field number 21.
        /// </summary>
        public override string Mnemonic { get { return "COM"; } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Optional; } }

        public override string ContentDescription { get { return "Comment"; } }

        public override uint RecordType { get { return 11; } }

        public override uint FieldNumber { get { return 21; } }
    }
}

/*
 * Describes mandatory field 313, FDF, of record type 9: a three-letter alphabetic value that must
 * equal "UNC" exactly.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_313_FDF_2011 : ValueDescriptions
    {
        /// <summary>
        /// The FWS description also returns number 313; the mnemonic separates them.
        /// </summary>
        public override uint FieldNumber { get { return 313; } }
        public override string ContentDescription { get { return "Data Format"; } }
        public override string Mnemonic { get { return "FDF"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Mandatory; } }
        /// <summary>
        /// The exact length of 3 matches the fixed value, since "UNC" is three letters. A value of
        /// any other length fails the character rule and also cannot pass the Equals test.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(3, 3, new Alphabetic());
            }
        }
        /// <summary>
        /// The two RDF fields look up a table, but this field accepts a single literal through
        /// Equals.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Equals("UNC"));
            }
        }
    }
}

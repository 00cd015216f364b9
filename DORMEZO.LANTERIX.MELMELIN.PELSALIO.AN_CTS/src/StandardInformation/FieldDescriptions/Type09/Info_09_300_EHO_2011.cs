/*
 * Describes field 300 of record type 9 under mnemonic EHO: at most five numeric characters and a
 * decimal value between 1 and 50000, under a Dependent condition. It shares field number, format
 * and range with EHI, but duplicates that code rather than inheriting it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_300_EHO_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// The width of 5 fits 50000, so a value such as 60000 passes the character limit and is
        /// stopped only by the range below.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 5, new Numeric()); }
        }
        /// <summary>
        /// Dependent, where EHI is Mandatory; this is the only setting in which the two differ in
        /// kind.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "ROI horizontal offset"; }
        }
        public override uint FieldNumber
        {
            get { return 300; }
        }
        public override string Mnemonic
        {
            get { return "EHO"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// Same 1 to 50000 as EHI. Because the classes are separate, a range change must be made in
        /// both.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.Decimal, new InclusiveRange("1", "50000")); }
        }
    }
}

/*
 * Describes dependent field 18 of record type 13, RSF, the standard fingerprint form number. It
 * accepts 1 to 99 Unicode characters and gives Opaque as its only value test. Each getter returns
 * a constant or a new object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - RSF
    /// </summary>
    public class Info_13_018_RSF_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The count of 99 is the only upper limit given for this text, because the value
                // rules supply no list, range or pattern.
                return new CharacterConstraints(1, 99, new Unicode());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is the same value test DATA uses, and no further constraint is attached.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "RSF";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, as are KSL and KSU in the same record type.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Standard Fingerprint Form Number";
            }
        }

        /// <summary>
        /// Field 18 with record type 13 identifies RSF, whereas KSL, KSU and MDR all use field 19.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 18; }
        }


        public override uint RecordType
        {
            get { return 13; }
        }
    }
}

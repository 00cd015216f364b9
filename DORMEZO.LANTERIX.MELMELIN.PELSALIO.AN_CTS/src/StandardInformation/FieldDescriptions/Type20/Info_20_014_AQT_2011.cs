using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Describes field 20.014 in its AQT form. The value is a mandatory numeric code. Several
    /// classes share record type 20 and field number 14, and only the mnemonic tells them apart, so
    /// the mnemonic must stay unique among them.
    /// </summary>
    public class Info_20_014_AQT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the CharFormat that defines the value's character constraints for the field.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two digits only. A code must fit in 0 to 99 to pass this length check,
                // even if the acquisition source table lists a longer one.
                return new CharacterConstraints(1,
                                                2,
                                                new Numeric());
            }
        }

        /// <summary>
        /// Gets the ValueConstraints that defines the value's constraints, if any, beyond its character constraints.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Once read as a non-negative integer, the value must also be a member of
                // TableAcquisitionSource. Both the digit check and the table check must pass.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                                            new MemberOfTable<UInt32>(AnsiPelsalioTables2011.TableAcquisitionSource, true, true));
            }
        }

        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "AQT"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Acquisition Source Type"; } }

        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override UInt32 FieldNumber { get { return 14; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 20; } }
    }
}

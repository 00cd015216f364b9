using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO TIM Type standard for 2013 Standard
    /// </summary>
    public class Info_11_011_TIM_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // TIM, CBY and TSM all report record type 11 and field 11; only the Mnemonic tells
            // them apart.
            get
            {
                // The eleven-digit limit is exactly the width of the upper bound 99999999999, so
                // the length rule and the range agree at the top.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    11,
                    new Numeric()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range starts at 1. A value of 0 passes the one-digit character rule but is
                // refused here.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.PositiveInteger,
                    new InclusiveRange("1", "99999999999", false, false)
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "TIM"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Voice Recording Time"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 11; } }
    }

    /// <summary>
    /// Creates PELSALIO CBY Type standard for 2013 Standard
    /// </summary>
    public class Info_11_011_CBY_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The fourteen-digit limit matches the fourteen nines of the upper bound below.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    14,
                    new Numeric()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range is 1 to 99999999999999, the same as Total Digital Samples. A single 0
                // passes the character rule but fails this range.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.PositiveInteger,
                    new InclusiveRange("1", "99999999999999", false, false)
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "CBY"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Compressed Bytes"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 11; } }
    }
    /// <summary>
    /// Creates PELSALIO TSM Type standard for 2013 Standard
    /// </summary>
    public class Info_11_011_TSM_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The fourteen-digit limit matches the width of the upper bound 99999999999999, as
                // for Compressed Bytes.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    14,
                    new Numeric()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be a positive integer. A zero of any length meets the digit rule
                // but is refused by this range.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.PositiveInteger,
                    new InclusiveRange("1", "99999999999999", false, false)
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "TSM"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Total Digital Samples"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 11; } }
    }
}

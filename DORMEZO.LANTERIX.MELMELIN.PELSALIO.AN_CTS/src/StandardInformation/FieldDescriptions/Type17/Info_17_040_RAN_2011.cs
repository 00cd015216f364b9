using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    /// <summary>
    /// Implements the Type-17 RAN 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    /// 
    /// This field indicates the distance from the acquisition system to the person or object.
    /// <para />The presence of this field may imply that rangefinding was performed to determine 
    /// the focusing point for the iris acquisition. If the output of a rangefinding process is 
    /// recorded in this field then the units of measure shall be in millimeters and recorded 
    /// as a positive integer.
    /// <para />The source of the rangefinding data or how it was obtained is not included; 
    /// this may be useful information for future variations on this format.
    /// 
    /// 
    /// </summary>
    public class Info_17_040_RAN_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // One to seven digits, which is exactly wide enough for the largest value the range
            // below allows.
            get { return new CharacterConstraints(1, 7, new Numeric()); }
        }
        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // The bounds are inclusive and given as strings, from 1 to 9999999. In millimetres,
            // 9999999 mm is just under 10 km. A range of 0 fails, in step with the
            // positive-integer type. Raising the upper bound past seven digits also requires
            // raising the length above.
            get { return new ValueConstraints(Library_AN.Values.eValueType.PositiveInteger, new ValueTests.InclusiveRange("1", "9999999")); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "RAN"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Optional, so a record without a range value is not faulted by this description.
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "Range"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // 040 is decimal 40, not octal 32.
            get { return 040; }
        }

        /// <summary>
        /// Gets the Record Type for this value description.
        /// </summary>
        /// <value>The record type.</value>
        public override uint RecordType
        {
            get { return 017; }
        }
        #endregion
    }
}

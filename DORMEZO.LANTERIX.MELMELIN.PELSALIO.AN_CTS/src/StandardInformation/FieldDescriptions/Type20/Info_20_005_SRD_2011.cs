using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Takes its field number and value rules from Info_XX_005_2011 and sets only the mnemonic,
    /// condition, description and record type. ACD in record 21 uses the same base, so any change
    /// to the base affects both.
    /// </summary>
    public class Info_20_005_SRD_2011 : Info_XX_005_2011
    {
        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "SRD"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Source Representation Date"; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 20; } }
    }
}

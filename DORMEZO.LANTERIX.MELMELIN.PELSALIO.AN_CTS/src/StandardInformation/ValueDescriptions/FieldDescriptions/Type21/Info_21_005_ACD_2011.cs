/*
 * Describes record type 21, field 5 (mnemonic ACD, "Associated Context") as optional by reusing
 * Info_XX_005_2011. This class does not override FieldNumber, CharFormat or ValueConstraints, so
 * those come from the base class chain.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.PositionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type21
{
    /// <summary>
    /// Info_20_005_SRD_2011 derives from the same base and overrides the same four members. Only
    /// the mnemonic, description and record type differ, and both fields are Optional, so any
    /// change to the shared base alters the character and value rules of both fields at once.
    /// </summary>
    public class Info_21_005_ACD_2011 : Info_XX_005_2011
    {
        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "ACD"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Associated Context"; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 21; } }
    }
}

/*
 * Binds the shared Info_XX_YYY_ICDR_2013 description to record type 20, field 22, and marks it
 * Dependent. Every property not overridden here comes from that base class.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
    /// <summary>
    /// Info_21_022_ICDR_2013 is identical apart from RecordType, so the two record types share one
    /// definition of this field.
    /// </summary>
    public class Info_20_022_ICDR_2013 : Info_XX_YYY_ICDR_2013
    {
        public override UInt32 RecordType { get { return 20; } }

        public override UInt32 FieldNumber { get { return 22; } }

        /// <summary>
        /// Dependent matches the condition this record type gives its A2D, FDN and EFR fields.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }
    }
}

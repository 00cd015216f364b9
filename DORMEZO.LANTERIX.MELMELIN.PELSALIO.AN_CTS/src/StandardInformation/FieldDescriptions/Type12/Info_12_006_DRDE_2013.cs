/*
 * Defines the DRDE entry of record 12, field 6, marked Dependent, in a base form and a Niem form.
 * Both forms share Alphanumeric_An2K13 characters and the Complex value test. The base form bounds
 * the length from two to fifteen, and the Niem form from three with no maximum. The Niem class
 * changes only CharFormat, so its mnemonic, condition, description and numbers come from the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_006_DRDE_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            //Range of Death Date Estimate (Min = 2 include ":", Max = 15 include ":") --Allow abbreviation"
            //Range of Death Date Estimate (Min = 3 include ":", Max = Null include ":") --Full word"
            get
            {
                // The minimum of 2 follows the abbreviated form above. The maximum is 15, not the
                // null that the full-word comment mentions, so a full-word value longer than 15
                // characters fails in the base form.
                return new CharacterConstraints(
                    2,
                    15,
                    new Alphanumeric_An2K13());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
        public override string Mnemonic { get { return "DRDE"; } }
        public override eCondition CondCode
        {
            get
            {
                // Dependent, as with DRBD and DTER, so the requirement for this entry is governed
                // outside this class.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription { get { return "Subject - Range of Death Date Estimate"; } }
        public override uint FieldNumber { get { return 6; } }
        public override uint RecordType { get { return 12; } }
    }

    public class Info_12_006_DRDE_Niem_2013 : Info_12_006_DRDE_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A minimum of 3 rejects two-character abbreviations, and a null maximum leaves
                // longer full-word values unbounded.
                return new CharacterConstraints(
                    3,
                    null,
                    new Alphanumeric_An2K13());
            }
        }
    }
}

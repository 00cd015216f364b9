/*
 * Defines the DRBD entry of record 12, field 6, marked Dependent rather than Optional, in a base
 * form and a Niem form. Both forms use the same Alphanumeric_An2K13 set and the Complex test. They
 * differ only in length bounds: the base form takes two to nine characters, while the Niem form
 * takes three or more with no upper limit. The Niem class inherits every other property, including
 * the Dependent condition.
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
    public class Info_12_006_DRBD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            //Range of Birth Date Estimate (Min = 2 include ":", Max = 8 include ":") --Allow abbreviation
            //Range of Birth Date Estimate (Min = 3 include ":", Max = 9 include ":") --Full Word
            get
            {
                // The bounds take the widest span from the two comments above: 2 comes from the
                // abbreviated minimum and 9 from the full-word maximum. Either style therefore
                // passes the length check.
                return new CharacterConstraints(2, 9, new Alphanumeric_An2K13());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // After the length check, the Complex test validates the content of the string.
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
        public override string Mnemonic { get { return "DRBD"; } }
        public override eCondition CondCode
        {
            get
            {
                // Dependent is returned where most entries here return Optional, so whether this
                // entry is required hinges on a condition not expressed in this class.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription { get { return "Subject - Range of Birth Date Estimate"; } }
        public override uint FieldNumber { get { return 6; } }
        public override uint RecordType { get { return 12; } }
    }

    public class Info_12_006_DRBD_Niem_2013 : Info_12_006_DRBD_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                //Range of Birth Date Estimate (Min = 3 include ":", Max infinite)
                return new CharacterConstraints(3, null, new Alphanumeric_An2K13());
            }
        }
    }
}

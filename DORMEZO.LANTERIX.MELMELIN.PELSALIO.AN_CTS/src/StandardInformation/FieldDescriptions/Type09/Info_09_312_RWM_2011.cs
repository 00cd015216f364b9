/*
 * Describes dependent field 312, RWM, of record type 9: an alphanumeric string of 1 to 100000
 * characters checked by a Complex value test. Like the other map fields, it is marked Dependent,
 * while the format fields paired with the maps are Mandatory.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_312_RWM_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 312; } }
        public override string ContentDescription { get { return "EFS Ridge Wavelength Map"; } }
        public override string Mnemonic { get { return "RWM"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Dependent; } }
        /// <summary>
        /// Uses the same length limit as the RFM map but a different character type, Alphanumeric
        /// rather than Base64.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 100000, new Alphanumeric());
            }
        }
        /// <summary>
        /// As with RQM and RFM, each read returns a new String-typed constraint built around a new
        /// Complex test. The getter keeps no cached instance.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }
}

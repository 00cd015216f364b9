/*
 * Describes record type 9 field 308, RQM, as a dependent field. Its value is a hexadecimal string
 * of 1 to 50000 characters, checked by a Complex value test. The validator reads each overridden
 * property. Every getter returns a constant or builds a new constraint object on each read, so no
 * state is kept between calls.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_308_RQM_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 308; } }
        public override string ContentDescription { get { return "EFS Ridge Quality Map"; } }
        public override string Mnemonic { get { return "RQM"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Dependent; } }
        /// <summary>
        /// Each read creates a new CharacterConstraints, so changing a returned object has no
        /// effect on later reads of this property.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 50000, new Hexadecimal());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }
}

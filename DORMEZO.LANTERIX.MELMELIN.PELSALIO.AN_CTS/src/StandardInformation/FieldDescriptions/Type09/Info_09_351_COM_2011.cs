/*
 * Describes one optional field of record type 9, field 351 under mnemonic COM, by returning fixed
 * values from overrides of ValueDescriptions. Each getter builds and returns its value on every
 * read, so nothing is stored or shared between calls.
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
    public class Info_09_351_COM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 1 and 126 with the Unicode character type. This upper count is lower than the
            // 200 and 1000 used by the other free-text comment fields in this folder.
            get { return new CharacterConstraints(1, (uint)126, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "EFS Comment"; }
        }

        public override uint FieldNumber
        {
            get { return 351; }
        }

        public override string Mnemonic
        {
            get { return "COM";}
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Opaque is the value test, so no code table or fixed literal is compared against the
            // string here.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}

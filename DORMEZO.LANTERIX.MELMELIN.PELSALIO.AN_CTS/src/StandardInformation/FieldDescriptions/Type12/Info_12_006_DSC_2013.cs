/*
 * Describes the DSC entry of record 12, field 6, the only Mandatory entry among these classes. It
 * accepts a single alphabetic character whose value must belong to a fixed list of three codes. As
 * in the other classes, each getter builds a new constraint object on every read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_006_DSC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // One to one fixes the length, so only a single alphabetic character reaches the
            // membership check.
            get { return new CharacterConstraints(1, 1, new Alphabetic_An2K13()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOf receives a new list on every read, holding exactly X, A and D, and a
                // false flag whose meaning is set by MemberOf. A value such as B has the right
                // length and character type, but it is absent from the list, so it fails.
                return new ValueConstraints(
                    eValueType.String,
                    new MemberOf(
                        new List<string>() { "X", "A", "D" },
                        false
                    )
                );
            }
        }
        public override string Mnemonic { get { return "DSC"; } }
        public override eCondition CondCode
        {
            // Mandatory, so the entry must be present, whereas the other entries are Optional or
            // Dependent.
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription { get { return "Subject Status Code"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}

/*
 * Describes record type 9, field 127 (mnemonic CID) as a mandatory string field of Unicode
 * characters, with bounds of 1 and 30 and an Opaque value test. It shares field number 127 with
 * the AFS description and differs from it in Mnemonic, ContentDescription and both constraints.
 * All members are stateless read-only overrides of ValueDescriptions.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_127_CID_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // At 1 to 30 Unicode characters, this is the widest character format among these
            // Type09 descriptions; the only value test applied is Opaque.
            get { return new CharacterConstraints(1, 30, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String,new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "CID"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "capture equipment ID"; }
        }
        public override uint FieldNumber
        {
            get { return 127; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}

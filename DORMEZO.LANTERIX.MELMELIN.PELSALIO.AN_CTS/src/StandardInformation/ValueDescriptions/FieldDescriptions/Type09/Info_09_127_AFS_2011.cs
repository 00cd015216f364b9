/*
 * Describes record type 9, field 127 (mnemonic AFS) as a mandatory string field of Alphabetic
 * characters, with 4 passed as both bounds. Its value must be a member of a fixed two-entry list.
 * Each getter builds its objects anew or returns a constant, so there is no shared state and no
 * required call order.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_127_AFS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(4, 4, new Alphabetic()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // MemberOf gets a new list of "APPF" and "NONE" on each read. A value such as "ABCD"
            // meets the four-letter Alphabetic format but is not in the list.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string>() { "APPF", "NONE" })); }
        }
        public override string Mnemonic
        {
            get { return "AFS"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "appendix F status"; }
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

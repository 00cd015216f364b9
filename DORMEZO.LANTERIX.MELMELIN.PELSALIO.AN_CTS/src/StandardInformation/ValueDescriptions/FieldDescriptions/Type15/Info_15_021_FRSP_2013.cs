/*
 * Describes a mandatory numeric field of record type 15, field 21, holding segment positions. Text
 * is limited to two digits. The value must be one of a list assembled in three steps: a single
 * code, a middle range, and four hand-picked high codes. Both constraint getters build new objects
 * on each read, and the remaining members return fixed values.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15
{
    public class Info_15_021_FRSP_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two Numeric characters cover every listed code, the highest being 86.
                return new CharacterConstraints((uint) 1, (uint) 2, new Numeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // 22 is listed on its own, so 23 is skipped before the range that follows.
                var values = new List<string>{"22"};
                // The middle range starts at 24, and 21 and everything below it are absent from
                // the list.
                values.AddRange (ListUtilities.GetStringListFromRange (24, 36));
                // The high codes are listed one by one, which leaves out 83 and 84, values that a
                // range from 81 to 86 would include.
                values.AddRange(new List<string>{"81", "82", "85", "86"});

                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }

        public override string Mnemonic
        {
            get { return "FRSP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Friction Ridge Segment Position"; }
        }

        public override uint FieldNumber
        {
            get { return 21; }
        }

        public override uint RecordType
        {
            get { return 15; }
        }
    }
}

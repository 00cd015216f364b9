/*
 * Describes a mandatory numeric field of record type 15, field 18, listing amputated or bandaged
 * positions. Text is limited to two digits. The value must come from two joined ranges of codes.
 * Info_15_018_FRAP_2013 derives from this class and replaces only that list, so the character
 * rule, mnemonic and numbers here are shared by both.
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
    public class Info_15_018_FRAP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two Numeric characters are enough, since the highest listed code is 84.
                return new CharacterConstraints((uint) 1, (uint) 2, new Numeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The low range starts at 21, one above the start used by Info_15_013_FGP_2011, so
                // 20 is not in this list.
                var values = ListUtilities.GetStringListFromRange(21, 38);
                // The second range is appended after a gap, so codes from 39 to 80 are never
                // listed.
                values.AddRange(ListUtilities.GetStringListFromRange(81, 84));
                // A new list and constraint are built on every read; nothing is cached between
                // calls.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }

        public override string Mnemonic
        {
            get { return "FRAP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Friction Ridge Amputated or Bandaged Position"; }
        }

        public override uint FieldNumber
        {
            get { return 18; }
        }

        public override uint RecordType
        {
            get { return 15; }
        }
    }
}

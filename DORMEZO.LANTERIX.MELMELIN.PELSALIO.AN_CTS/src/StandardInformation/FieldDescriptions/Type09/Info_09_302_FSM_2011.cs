/*
 * Describes the optional FSM item, field 302 of record type 9, as a fixed three-letter code, using
 * constant getters over ValueDescriptions. CharFormat demands exactly three alphabetic characters.
 * ValueConstraints limits the value to a short literal list instead of a table. Each read of
 * ValueConstraints builds a new list, so adding or removing a code means editing the literal in
 * this class.
 */
using System.Collections.Generic;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_302_FSM_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The minimum and maximum are both 3, so a two- or four-letter string fails this
                // rule whatever the list holds.
                return new CharacterConstraints(3, 3, new Alphabetic());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Optional;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "friction segment";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 302;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "FSM";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Four codes are accepted. Any code added here must also be three letters, or
                // CharFormat would reject it before it could ever match.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string>(){"DST"//Distal
                                                                                    ,"PRX"//Proximal
                                                                                    ,"MED"//Medial
                                                                                    ,"UNK"//Unknown
                                                                                    }));
            }

        }
    }
}

/*
 * Describes field 127 of a type 9 record, mnemonic AFS, as a mandatory field whose character
 * format is built from 4, 4 and an Alphabetic type, and whose String value is tested with MemberOf
 * against a fixed list. It is the only file in this folder that imports
 * System.Collections.Generic, which it needs for that list.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_127_AFS_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Four is passed as both numeric arguments, which matches the four-letter length
                // of each listed value.
                return new CharacterConstraints(4, 4, new Alphabetic());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get {
                return "appendix F status";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 127;
            }
        }

        public override string Mnemonic
        {
            get {
                return "AFS";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                // The list holds exactly APPF and NONE and is rebuilt on every read, so no two
                // reads share the same list; MemberOf sets what the false argument means.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new MemberOf(new List<string>(new string[]{"APPF", "NONE"}), false));
            }
        }
    }
}

/*
 * Moves the field 20 description onto the 2013 tables. Record type 10, field 20, the single-letter
 * format, the dependent condition and the mnemonic all come from Info_10_020_POS_2011; only the
 * value constraints change.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_020_POS_2013 : Info_10_020_POS_2011
    {
        public Info_10_020_POS_2013() { }

        public override ValueConstraints ValueConstraints
        {
            // Same value type and flags as the base; only the table source differs. A code present
            // in one year's table and absent from the other passes under one class and fails under
            // the other.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2013.TableSubjectPose, true, true)); }
        }
    }
}

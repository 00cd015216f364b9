using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// Subject pose checked against the 2013 pose table. The one-letter format, Dependent
    /// condition, field 20 and record type 10 are inherited.
    /// </summary>
    public class Info_10_020_POS_2013 : Info_10_020_POS_2011
    {
        public Info_10_020_POS_2013() { }

        /// <summary>
        /// This is the only override, so anything changed in the 2011 class carries over here.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>(AnsiPelsalioTables2013.TableSubjectPose, true, true)); }
        }
    }
}

using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    /// <summary>
    /// Record category code (1.003, REC): the record type of each record after the Type-1 record,
    /// listed in the subfields that follow the first one of the CNT field.
    /// </summary>
    public class Info_01_003_REC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }

        public override ValueConstraints ValueConstraints
        {
            // Type-1 is counted once by FRC, so the records listed here start at Type-2.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("2", "99")); }
        }

        public override string Mnemonic { get { return "REC"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Record Category Code"; } }
        public override uint FieldNumber { get { return 3; } }
        public override uint RecordType { get { return 1; } }
    }

    /// <summary>
    /// The 2013 edition describes the record category code in the same way.
    /// </summary>
    public class Info_01_003_REC_2013 : Info_01_003_REC_2011
    {
    }
}

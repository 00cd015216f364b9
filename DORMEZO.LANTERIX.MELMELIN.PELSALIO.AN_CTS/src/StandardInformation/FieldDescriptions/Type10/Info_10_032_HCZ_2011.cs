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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    /// <summary>
    /// Z coordinate (HCZ) of a 3D facial feature point in field 10.032, next to HCX and HCY; it is
    /// a positive integer of one to five digits like them.
    /// </summary>
    public class Info_10_032_HCZ_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 5, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999")); } }
        public override string Mnemonic { get { return "HCZ"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Z Coordinate"; } }
        public override uint FieldNumber { get { return 32; } }
        public override uint RecordType { get { return 10; } }
    }

    /// <summary>
    /// The 2013 edition keeps the 2011 description of HCZ.
    /// </summary>
    public class Info_10_032_HCZ_2013 : Info_10_032_HCZ_2011
    {
    }
}

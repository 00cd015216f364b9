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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
    /// <summary>
    /// Finger image code (FIC) of the print position descriptors (14.014, PPD), as in 13.014.
    /// </summary>
    public class Info_14_014_FIC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, 3, new Alphanumeric()); } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "EJI", "TIP", "FV1", "FV2", "FV3", "FV4", "PRX", "DST", "MED" }, false)); }
        }
        public override string Mnemonic { get { return "FIC"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Finger Image Code"; } }
        public override uint FieldNumber { get { return 14; } }
        public override uint RecordType { get { return 14; } }
    }

    /// <summary>
    /// The 2013 edition adds NA (not applicable) to the finger image codes.
    /// </summary>
    public class Info_14_014_FIC_2013 : Info_14_014_FIC_2011
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(2, 3, new Alphanumeric()); } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "EJI", "TIP", "FV1", "FV2", "FV3", "FV4", "PRX", "DST", "MED", "NA" }, false)); }
        }
    }

    /// <summary>
    /// Decimal finger position code (DFP) of the print position descriptors (14.014, PPD): a finger
    /// 0 to 10, or 16 and 17 as in the probable finger position of 13.014.
    /// </summary>
    public class Info_14_014_DFP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                List<string> validList = ListUtilities.GetStringListFromRange(0, 10);
                validList.Add("16");
                validList.Add("17");
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(validList, false));
            }
        }
        public override string Mnemonic { get { return "DFP"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Decimal Finger Position Code"; } }
        public override uint FieldNumber { get { return 14; } }
        public override uint RecordType { get { return 14; } }
    }
}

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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Pixel coordinates of the two ends A and B of the known scale in 13.019 (REM). The point 0,0
    /// is the top left corner of the image, so a coordinate may be zero.
    /// </summary>
    public class Info_13_019_SXA_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 5, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999")); } }
        public override string Mnemonic { get { return "SXA"; } }
        // Dependent, like the known scale length and units.
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Scale X Coordinate Point A"; } }
        public override uint FieldNumber { get { return 19; } }
        public override uint RecordType { get { return 13; } }
    }

    public class Info_13_019_SYA_2013 : Info_13_019_SXA_2013
    {
        public override string Mnemonic { get { return "SYA"; } }
        public override string ContentDescription { get { return "Scale Y Coordinate Point A"; } }
    }

    public class Info_13_019_SXB_2013 : Info_13_019_SXA_2013
    {
        public override string Mnemonic { get { return "SXB"; } }
        public override string ContentDescription { get { return "Scale X Coordinate Point B"; } }
    }

    public class Info_13_019_SYB_2013 : Info_13_019_SXA_2013
    {
        public override string Mnemonic { get { return "SYB"; } }
        public override string ContentDescription { get { return "Scale Y Coordinate Point B"; } }
    }

    /// <summary>
    /// Free-text comment closing the resolution method field.
    /// </summary>
    public class Info_13_019_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 99, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "COM"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Comment"; } }
        public override uint FieldNumber { get { return 19; } }
        public override uint RecordType { get { return 13; } }
    }
}

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    #region Class Info_18_017_MT1_2011

    /// <summary>
    /// Defines the rules for the MT1 sub-field of field 17 in record type 18.
    /// </summary>
    public class Info_18_017_MT1_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value must be between 546 and 646 characters long, a spread of 100. It may
                // hold letters plus the single extra character listed in the byte array.
                return new CharacterConstraints(546, 646, new AlphabeticSpecial(new byte[] { 0x2D }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String content is checked with the Complex test, unlike the numeric position
                // values that follow.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "MT1";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Mito Control Region 1";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                // All four classes in this file report field 17 of record type 18.
                return 17;
            }
        }
        public override uint RecordType
        {
            get
            {
                return 18;
            }
        }
        #endregion
    }

    #endregion
    #region Class Info_18_017_MT2_2011

    /// <summary>
    /// Defines the rules for the MT2 sub-field of field 17 in record type 18.
    /// </summary>
    public class Info_18_017_MT2_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value must be between 576 and 976 characters, a spread of 400. Its minimum
                // is 30 above MT1's and its maximum is 330 above.
                return new CharacterConstraints(576, 976, new AlphabeticSpecial(new byte[] { 0x2D }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "MT2";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Mito Control Region 2";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 17;
            }
        }
        public override uint RecordType
        {
            get
            {
                return 18;
            }
        }
        #endregion
    }

    #endregion
    #region Class Info_18_017_BSP_2011

    /// <summary>
    /// Class definition for BSP field contents
    /// </summary>
    public class Info_18_017_BSP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is up to five digits, so the largest value that fits is 99999.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Zero passes the digit check, but GreaterThan "0" rejects it. Valid values
                // therefore run from 1 to 99999.
                return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("0", false));
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "BSP";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Base Composition Starting Point";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 17;
            }
        }
        public override uint RecordType
        {
            get
            {
                return 18;
            }
        }
        #endregion
    }

    #endregion
    #region Class Info_18_017_BEP_2011

    /// <summary>
    /// Class definition for BEP field contents
    /// </summary>
    public class Info_18_017_BEP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range is the same 1 to 99999 as BSP. Nothing in this class ties BEP's value
                // to BSP's.
                return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("0", false));
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "BEP";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Base Composition Ending Point";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 17;
            }
        }
        public override uint RecordType
        {
            get
            {
                return 18;
            }
        }
        #endregion
    }

    #endregion
}

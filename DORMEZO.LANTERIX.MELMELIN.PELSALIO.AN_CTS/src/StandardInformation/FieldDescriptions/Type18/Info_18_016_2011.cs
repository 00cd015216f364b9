using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    #region Class Info_18_016_LAI_2011

    /// <summary>
    /// Class definition for LAI field contents
    /// </summary>
    public class Info_18_016_LAI_2011 : ValueDescriptions
    {
        #region Properties

        /// <summary>
        /// Each getter builds a new constraint object on every read, so no instance is shared
        /// between reads or between callers. Every property in both files follows this pattern.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value must be exactly one character, and only digits are allowed. The value
                // test below narrows it further.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only "0" and "1" pass. A digit such as "2" clears the one-digit character check
                // but fails this member test.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" }, false));
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "LAI";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // LAI, PCDT and KID are the only mandatory sub-fields in this field. The others
                // are optional or dependent.
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Locus Analysis Indicator";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                // Every class in this file reports field 16 of record type 18. They differ only in
                // mnemonic, description, condition and constraints.
                return 16;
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
    #region Class Info_18_016_PCDT_2011

    /// <summary>
    /// Class definition for PCDT field contents
    /// </summary>
    public class Info_18_016_PCDT_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same one-digit format as LAI.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same two-value rule as LAI, so only "0" or "1" pass.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" }, false));
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "PCDT";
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
                return "Precise Call Determination";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_AL1_2011

    /// <summary>
    /// Class definition for AL1 field contents
    /// </summary>
    public class Info_18_016_AL1_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is one to four characters long. It may hold digits plus the single
                // extra character listed in the byte array.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { 0x2E }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is typed as Decimal rather than as an integer. Validity beyond the
                // character format is left to the Complex test.
                return new ValueConstraints(eValueType.Decimal, new Complex());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "AL1";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // The condition is Dependent rather than Mandatory or Optional. Whether the value
                // must appear is not decided in this class.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Allele Call 1";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_AL3_2011

    /// <summary>
    /// Class definition for AL3 field contents
    /// </summary>
    public class Info_18_016_AL3_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same one-to-four character format as AL1.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { 0x2E }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.Decimal, new Complex());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "AL3";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Allele Call 1";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_AL2_2011

    /// <summary>
    /// Class definition for AL2 field contents
    /// </summary>
    public class Info_18_016_AL2_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same one-to-four character format as AL1.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { 0x2E }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.Decimal, new Complex());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "AL2";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Allele Call 1";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_BID_2011

    /// <summary>
    /// Class definition for BID field contents
    /// </summary>
    public class Info_18_016_BID_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value may be up to 32 characters, drawn from the Unicode character type. The
                // String type is paired with the Opaque test, as for ECR, LCR, KNM, KMF and KDS.
                return new CharacterConstraints(1, 32, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "BID";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // BID, ECR and LCR are the optional sub-fields of this field.
                return eCondition.Optional;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Batch ID";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_ECR_2011

    /// <summary>
    /// Class definition for ECR field contents
    /// </summary>
    public class Info_18_016_ECR_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // ECR and LCR allow at most 8 characters. That is a quarter of the 32 allowed for
                // BID, KNM and KMF.
                return new CharacterConstraints(1, 8, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "ECR";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Electropherogram Cross Reference";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_LCR_2011

    /// <summary>
    /// Class definition for LCR field contents
    /// </summary>
    public class Info_18_016_LCR_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 8, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "LCR";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Ladder Cross Reference";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_KID_2011

    /// <summary>
    /// Class definition for KID field contents
    /// </summary>
    public class Info_18_016_KID_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is one to three digits, which by itself caps it at 999.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The bounds are passed as strings. "0" fits the digit format but falls outside
                // this range, so only 1 to 999 pass.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "999", false, false));
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "KID";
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
                return "Kit ID";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_KNM_2011

    /// <summary>
    /// Class definition for KNM field contents
    /// </summary>
    public class Info_18_016_KNM_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same 1 to 32 character limit as BID.
                return new CharacterConstraints(1, 32, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "KNM";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // KNM, KMF and KDS are dependent, while KID is mandatory.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Kit Name";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_KMF_2011

    /// <summary>
    /// Class definition for KMF field contents
    /// </summary>
    public class Info_18_016_KMF_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 32, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "KMF";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Manufacturer";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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
    #region Class Info_18_016_KDS_2011

    /// <summary>
    /// Class definition for KDS field contents
    /// </summary>
    public class Info_18_016_KDS_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // KDS allows up to 128 characters, the longest limit in this field.
                return new CharacterConstraints(1, 128, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        public override string Mnemonic
        {
            get
            {
                return "KDS";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Description of the Kit (With Part or Catalog Number)";
            }
        }
        public override uint FieldNumber
        {
            get
            {
                return 16;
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

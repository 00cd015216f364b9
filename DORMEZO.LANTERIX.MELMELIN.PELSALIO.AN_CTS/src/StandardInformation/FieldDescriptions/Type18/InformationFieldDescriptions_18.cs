/*
 * Declares the fixed descriptions of the record type 18 items in fields 3, 5, 6, 7, 8 and 9, with
 * one class per item and each keyed by RecordType, FieldNumber and Mnemonic. Every class answers
 * the same questions through ValueDescriptions overrides. Those questions are whether the item is
 * Mandatory or Optional, how many characters of which kind it may hold (CharFormat), and which
 * values its content may take (ValueConstraints). Several classes share one field number and
 * differ only by Mnemonic, so a lookup needs both. Each getter builds a fresh constraint object on
 * every call.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    #region 18.003
    /// <summary>
    /// The name of the organization is optional Unicode text of at least one character. The null
    /// second argument, where POC below passes 200, leaves the upper length unset. Opaque is the
    /// value check here, in place of a list or a range.
    /// </summary>
    public class Info_18_003_NOO_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, null,
                    new Unicode());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Name of the Organization"; } }
        public override uint FieldNumber { get { return 3; } }
        public override string Mnemonic { get { return "NOO"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The point of contact shares record type 18 and field number 3 with NOO and UTY, and only the
    /// Mnemonic tells them apart. Its text is capped at 200 Unicode characters, so a 201-character
    /// value breaks the CharFormat limit even though no value list or range is set.
    /// </summary>
    public class Info_18_003_POC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 200,
                    new Unicode());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Point of Contact"; } }
        public override uint FieldNumber { get { return 3; } }
        public override string Mnemonic { get { return "POC"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The unit type is the one Mandatory item in field 3. It is a single numeric character, read
    /// as a NonNegativeInteger, whose value must be a member of the 2011 DNA laboratory setting
    /// table.
    /// </summary>
    public class Info_18_003_UTY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Unit Type"; } }
        public override uint FieldNumber { get { return 3; } }
        public override string Mnemonic { get { return "UTY"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOfTable<uint> checks the parsed value against the table. The 2013 subclass
                // passes the same two true flags unchanged, so only the table differs between
                // editions.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOfTable<uint>(AnsiPelsalioTables2011.TableDnaLaboratorySetting, true, true));
            }
        }
    }

    /// <summary>
    /// This class inherits the condition, length, field number and mnemonic from the 2011 class. It
    /// replaces only ValueConstraints, pointing the same membership check at the 2013 edition of
    /// the laboratory setting table, while a 2011 instance keeps reading the 2011 table.
    /// </summary>
    public class Info_18_003_UTY_2013 : Info_18_003_UTY_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaLaboratorySetting, true,
                        true));
            }
        }
    }
    #endregion

    #region 18.005
    /// <summary>
    /// The number of analyses flag is mandatory and one digit long, and only "0" or "1" pass the
    /// membership test. A digit such as "2" therefore satisfies CharFormat yet fails
    /// ValueConstraints.
    /// </summary>
    public class Info_18_005_NAL_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Number of Analyses Flag"; } }
        public override uint FieldNumber { get { return 5; } }
        public override string Mnemonic { get { return "NAL"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOf(new List<string> {"0", "1"}));
            }
        }
    }
    #endregion

    #region 18.006
    /// <summary>
    /// The date of last contact supplies no CharFormat or ValueConstraints of its own, so both come
    /// from Info_XX_005_2011. This class only sets the Optional condition and places the item at
    /// field 6 under the DLC mnemonic.
    /// </summary>
    public class Info_18_006_DLC_2011 : Info_XX_005_2011
    {
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Date of Last Contact"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "DLC"; } }
        public override uint RecordType { get { return 18; } }
    }

    /// <summary>
    /// This class has the same shape as DLC: the format and value rules are inherited from
    /// Info_XX_005_2011, and only the Mnemonic, description and condition are set here.
    /// </summary>
    public class Info_18_006_DOB_2011 : Info_XX_005_2011
    {
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Date of Birth"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "DOB"; } }
        public override uint RecordType { get { return 18; } }
    }

    /// <summary>
    /// The dental records flag is optional and takes one digit.
    /// </summary>
    public class Info_18_006_DRA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Dental Records Available"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "DRA"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // DRA accepts only "0", "1" or "2". "02" reads as 2, but the one-character length
                // limit already rejects it.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOf(new List<string> {"0", "1", "2"}));
            }
        }
    }

    /// <summary>
    /// The DNA sample donor is the only Mandatory item in field 6. Its value is one digit limited
    /// to "0", "1" or "2", the same list that DRA and SDS use.
    /// </summary>
    public class Info_18_006_DSD_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "DNA Sample Donor"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "DSD"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOf(new List<string> {"0", "1", "2"}));
            }
        }
    }

    /// <summary>
    /// The ethnic group is optional Unicode text from 1 to 50 characters. It sets no value list or
    /// range, so the length bound is the only content limit this class declares.
    /// </summary>
    public class Info_18_006_EGP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 50,
                    new Unicode());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Ethnic Group"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "EGP"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The gender ID is the one alphabetic item in this file. It is one letter, typed String rather
    /// than an integer, and accepted only as "M", "F" or "U". A letter such as "X" passes
    /// CharFormat but fails ValueConstraints.
    /// </summary>
    public class Info_18_006_GID_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Alphabetic());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Gender ID"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "GID"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String,
                    new MemberOf(new List<string> {"M", "F", "U"}));
            }
        }
    }

    /// <summary>
    /// The sample collection location description allows the longest text in this file, from 1 to
    /// 4000 Unicode characters, with no value list or range.
    /// </summary>
    public class Info_18_006_LLC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 4000,
                    new Unicode());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Sample Collection Location Description"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "LLC"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The sample donor status is one digit from the list "0", "1" or "2". Unlike DSD, which uses
    /// the same list, its condition is Optional.
    /// </summary>
    public class Info_18_006_SDS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Sample Donor Status"; } }
        public override uint FieldNumber { get { return 6; } }
        public override string Mnemonic { get { return "SDS"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new MemberOf(new List<string> {"0", "1", "2"}));
            }
        }
    }
    #endregion

    #region 18.007
    /// <summary>
    /// The claimed relationship code is one digit typed PositiveInteger and bounded by
    /// InclusiveRange from "1" to "7". Tracing "0": it is a single numeric character, so CharFormat
    /// passes, but it lies below the range. "8" also passes CharFormat but lies above the range.
    /// The bounds are given as strings, as MemberOf gives its list entries.
    /// </summary>
    public class Info_18_007_COPR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Claimed or Purported Relationship"; } }
        public override uint FieldNumber { get { return 7; } }
        public override string Mnemonic { get { return "COPR"; } }
        public override uint RecordType { get { return 18; } }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.PositiveInteger,
                    new InclusiveRange("1", "7"));
            }
        }
    }
    #endregion

    #region 18.008
    /// <summary>
    /// The validated relationship uses the same one-digit PositiveInteger shape as COPR in field 7,
    /// but its range runs to "8". So "8" is valid here while it fails COPR.
    /// </summary>
    public class Info_18_008_VRS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Validated Relationship"; } }
        public override uint FieldNumber { get { return 8; } }
        public override string Mnemonic { get { return "VRS"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.PositiveInteger,
                    new InclusiveRange("1", "8"));
            }
        }
    }
    #endregion

    #region 18.009
    /// <summary>
    /// The father identifier is optional and holds 1 to 3 numeric characters. It is declared as
    /// String with the Opaque check rather than as an integer with a range, so the digit limit
    /// comes only from CharFormat.
    /// </summary>
    public class Info_18_009_FID_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Father Identifier"; } }
        public override uint FieldNumber { get { return 9; } }
        public override string Mnemonic { get { return "FID"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The mother identifier matches FID in every constraint and differs only in Mnemonic and
    /// description. It shares field 9 with FID and PCM.
    /// </summary>
    public class Info_18_009_MID_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3,
                    new Numeric());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Mother Identifier"; } }
        public override uint FieldNumber { get { return 9; } }
        public override string Mnemonic { get { return "MID"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// The pedigree comment is optional Unicode text from 1 to 2000 characters. It is the free-text
    /// item in field 9, alongside the two numeric identifiers.
    /// </summary>
    public class Info_18_009_PCM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2000,
                    new Unicode());
            }
        }

        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Pedigree Comment"; } }
        public override uint FieldNumber { get { return 9; } }
        public override string Mnemonic { get { return "PCM"; } }
        public override uint RecordType { get { return 18; } }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
    #endregion
}

/*
 * Describes fields of record type 22 as ValueDescriptions subclasses that report each field's
 * number, mnemonic, description, condition and the character and value constraints used to check
 * it. Values are tested with Complex, Opaque or MemberOfTable. The table-backed fields draw their
 * code lists from AnsiPelsalioTables2013 and AnsiAda_1058. Type_22_003_ICD_2013_Niem extends the
 * ICD class and replaces only its character format, while the two classes on Common bases override
 * only a few members. Field 103 has two classes, RGS and RIIS, told apart by Mnemonic.
 */
#region USING DIRECTIVES

using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22
{
    /// <summary>
    /// Optional field 3 of record type 22, which the Niem class below extends.
    /// </summary>
    public class Info_22_003_ICD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Equal bounds 8 and 8 allow exactly eight Numeric characters, with no separators.
            get { return new CharacterConstraints(8, 8, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Image Capture Date"; }
        }

        public override uint FieldNumber
        {
            get { return 3; }
        }

        public override string Mnemonic
        {
            get { return "ICD"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Returns a String value checked by Complex. The Niem subclass keeps this same
                // value test and changes only the characters.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }

    /// <summary>
    /// Inherits the condition, description, field number, mnemonic and record type, and replaces
    /// the character format. An 8-digit value that meets the base format falls short of the 10 and
    /// 10 bounds here, while 8 digits plus two hyphens reach 10.
    /// </summary>
    public class Type_22_003_ICD_2013_Niem : Info_22_003_ICD_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                byte[] isoSpecialByteTable = { (byte)'-' };
                return new CharacterConstraints(10, 10,
                    new NumericSpecial(isoSpecialByteTable));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Builds the same String and Complex pair as the base class.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }

    public class Info_22_005_ICDR_2013 : StandardInformation.FieldDescriptions.Common.Info_XX_YYY_ICDR_2013
    {
        /// <summary>
        /// Reserved condition at field 5, the same ICDR base used at field 22 of record type 21.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }

        public override uint FieldNumber
        {
            get { return 5; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }
    }

    /***********************************/

    public class Info_22_006_BIC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The hyphen is the only byte in the table handed to AlphabeticSpecial_An2K13.
                byte[] ospoSpecialByteTable = { (byte)'-' };

                // Sets bounds 4 and 11.
                return new CharacterConstraints(4, 11, 
                    new AlphabeticSpecial_An2K13(ospoSpecialByteTable));
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Body Image Code"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override string Mnemonic
        {
            get { return "BIC"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be a member of TableType10ImageTypes, passed with both boolean
                // flags true, as RGS does with its table.
                return new ValueConstraints
                    (eValueType.String, 
                    new MemberOfTable<string>
                    (AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableType10ImageTypes,
                    true, true));
            }
        }
    }

    /*******************************************************************/

    public class Info_22_020_COM_2013 : StandardInformation.FieldDescriptions.Common.Info_XX_020_COM_2011
    {
        /// <summary>
        /// Only the character format and record type are overridden; the field number, condition,
        /// mnemonic and value constraints come from Info_XX_020_COM_2011.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Passes null for the upper bound, unlike the numeric upper bounds used elsewhere.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override uint RecordType
        {
            get { return 22; }
        }
    }

    public class Info_22_101_ITYP_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Mandatory field 101 with a null upper bound and an Opaque value test.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Non-Photographic Imagery Type Code"; }
        }

        public override uint FieldNumber
        {
            get { return 101; }
        }

        public override string Mnemonic
        {
            get { return "ITYP"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }

    public class Info_22_102_IFMT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Same shape as the ITYP class, including the null upper bound, but for field 102.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Non-Photographic Data Format Code"; }
        }

        public override uint FieldNumber
        {
            get { return 102; }
        }

        public override string Mnemonic
        {
            get { return "IFMT"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }

    public class Info_22_103_RGS_2013 : ValueDescriptions
    {
        /// <summary>
        /// These fully qualified return types name the same types that the short forms name in the
        /// other classes.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The period is the only extra byte handed to NumericSpecial, within bounds 3 and
                // 30.
                byte[] ospoSpecialByteTable = { (byte)'.' };

                return new CharacterConstraints(3, 30,
                    new NumericSpecial(ospoSpecialByteTable));
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Radiograph Size"; }
        }

        public override uint FieldNumber
        {
            get { return 103; }
        }

        public override string Mnemonic
        {
            get { return "RGS"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be one of AnsiAda_1058.ListOfSection12_5Codes, with both flags
                // true.
                return new ValueConstraints
                    (eValueType.String,
                    new MemberOfTable<string>
                    (AnsiAda_1058.ListOfSection12_5Codes,
                    true, true));
            }
        }
    }

    /************************************************************/
    public class Info_22_103_RIIS_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Sets bounds 1 and 50 with Unicode characters.
            get { return new CharacterConstraints(1, 50, new Unicode()); }
        }

        /// <summary>
        /// Optional, while RGS on the same field 103 is Mandatory; Mnemonic separates the two.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Radiograph Image in Series Text"; }
        }

        public override uint FieldNumber
        {
            get { return 103; }
        }

        public override string Mnemonic
        {
            get { return "RIIS"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}

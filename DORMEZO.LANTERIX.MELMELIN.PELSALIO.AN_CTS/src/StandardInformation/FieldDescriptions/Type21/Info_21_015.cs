/*
 * Describes fields of record type 21 as ValueDescriptions subclasses, one class per mnemonic. Each
 * class overrides read-only properties that report its field number, record type, mnemonic,
 * description, condition code, character format and value constraints. Several classes share a
 * field number (15, 16 and 19), so Mnemonic is what tells them apart. Classes built on the Common
 * base classes override only the condition, field number or record type and inherit everything
 * else. Every CharFormat and ValueConstraints override here builds a new object on each read, so
 * each read returns a fresh instance.
 */
#region USING DIRECTIVES

using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21
{
    /// <summary>
    /// Optional field 15 entry. It shares that field number with Info_21_015_FTY_2011, so a lookup
    /// by number alone can match either class; the mnemonic, condition and bounds differ between
    /// them.
    /// </summary>
    public class Info_21_015_DEI_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Sets bounds 1 and 1000 with the Unicode character type, the widest span in this
            // file.
            get { return new CharacterConstraints(1, 1000, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Decoding Instructions"; }
        }

        public override uint FieldNumber
        {
            get { return 15; }
        }

        public override string Mnemonic
        {
            get { return "DEI"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Returns a String value with an Opaque test, unlike the range and regex tests that
            // other fields in this file use.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }

    /// <summary>
    /// Mandatory entry for field 15, while the DEI entry on the same field number is optional.
    /// </summary>
    public class Info_21_015_FTY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Sets bounds 3 and 6 with Unicode characters.
            get { return new CharacterConstraints(3, 6, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "File Type"; }
        }

        public override uint FieldNumber
        {
            get { return 15; }
        }

        public override string Mnemonic
        {
            get { return "FTY"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                    (eValueType.String, 
                    new Opaque());
            }
        }
    }

    /// <summary>
    /// One of three classes on field 16, with NOP and RSP; here the condition is Mandatory.
    /// </summary>
    public class Info_21_016_IPT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Uses AsciiPrintable rather than Unicode, with bounds 1 and 15.
            get { return new CharacterConstraints(1, 15, new AsciiPrintable()); }
        }

         public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "public File Reference Pointer"; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override string Mnemonic
        {
            get { return "IPT"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints
                    (eValueType.String,
                    new Opaque());
            }
        }
    }

    /// <summary>
    /// Takes its mnemonic, description, character format and value constraints from the Min3 common
    /// base, and only places the field at number 16 of record type 21 as Optional.
    /// </summary>
    public class Info_21_016_NOP_2011 : StandardInformation.FieldDescriptions.Common.Info_XX_YYY_NOP_2011_Min3
    {
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }
    }

    public class Info_21_016_RSP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds 1 and 2 fit the 1 to 99 range below. For example, 7 and 42 fit both
                // checks, 100 needs a third character, and 0 is outside the range.
                return new CharacterConstraints(1, 2,  new Numeric());
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Reference Segment Position"; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override string Mnemonic
        {
            get { return "RSP"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Integer value type whose InclusiveRange bounds are passed as the strings "1" and
                // "99".
                return new ValueConstraints
                    (eValueType.Integer, 
                    new InclusiveRange("1", "99"));
            }
        }
    }

    /*********************************************************************************************/

    public class Info_21_019_TIE_2011 : ValueDescriptions
    {
        /// <summary>
        /// Overrides AllowLeadingZeros to true, which the other classes here leave to their base
        /// class.
        /// </summary>
        public override bool AllowLeadingZeros
        {
            get { return true; }
        }
        
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Casts the colon and period to bytes to form the table handed to NumericSpecial.
                byte[] ospoSpecialByteTable = { (byte)':', (byte)'.' };

                // Equal bounds of 12 and 12 allow exactly one length.
                return new CharacterConstraints(12, 12, 
                    new NumericSpecial(ospoSpecialByteTable));
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Time Index End"; }
        }

        public override uint FieldNumber
        {
            get { return 19; }
        }

        public override string Mnemonic
        {
            get { return "TIE"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Creates a new RegExDataFormatTests on each read only to fetch regex_21_019_TIE
                // and desc_21_019_TIE. The accepted pattern is defined in that class, not here.
                RegExDataFormatTests tester = new RegExDataFormatTests();
                return new ValueConstraints
                    (eValueType.String, 
                    new RegEx(tester.regex_21_019_TIE, tester.desc_21_019_TIE));
            }
        }
    }

    /// <summary>
    /// Mirrors the TIE class on field 19 with the same leading-zero rule and character format. Only
    /// the description, mnemonic and the regex pair differ.
    /// </summary>
    public class Info_21_019_TIS_2011 : ValueDescriptions
    {
        public override bool AllowLeadingZeros
        {
            get { return true; }
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                byte[] ospoSpecialByteTable = { (byte)':', (byte)'.' };

                return new CharacterConstraints(12, 12, 
                    new NumericSpecial(ospoSpecialByteTable));
            }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Time Index Start"; }
        }

        public override uint FieldNumber
        {
            get { return 19; }
        }

        public override string Mnemonic
        {
            get { return "TIS"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Reads the TIS pattern and description pair rather than the TIE pair used by the
                // class above.
                RegExDataFormatTests tester = new RegExDataFormatTests();
                return new ValueConstraints
                    (eValueType.String, 
                    new RegEx(tester.regex_21_019_TIS, tester.desc_21_019_TIS));
            }
        }
    }

    /*******************************************************************/

    public class Info_21_021_ACN_2011 : StandardInformation.FieldDescriptions.Common.Info_XX_995_ACN_2011
    {
        /// <summary>
        /// Only the field number and record type are overridden, both 21. The condition, mnemonic
        /// and constraints come from Info_XX_995_ACN_2011.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 21; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }
    }

    public class Info_21_022_ICDR_2013 : StandardInformation.FieldDescriptions.Common.Info_XX_YYY_ICDR_2013
    {
        /// <summary>
        /// Reserved condition at field 22. The same ICDR base appears in record type 22 at field 5.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }

        public override uint FieldNumber
        {
            get { return 22; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }
    }

    /*******************************************************************/

    public class Info_21_994_EFR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Sets bounds 1 and 200 with Unicode characters.
            get { return new CharacterConstraints(1, 200, new Unicode()); }
        }

        /// <summary>
        /// Reserved condition for field 994 of record type 21.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }

        public override string ContentDescription
        {
            get { return "External File Reference"; }
        }

        public override uint FieldNumber
        {
            get { return 994; }
        }

        public override string Mnemonic
        {
            get { return "EFR"; }
        }

        public override uint RecordType
        {
            get { return 21; }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }
}

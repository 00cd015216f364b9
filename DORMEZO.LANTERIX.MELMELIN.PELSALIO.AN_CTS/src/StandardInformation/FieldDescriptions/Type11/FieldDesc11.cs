/*
 * Defines fixed metadata for the subfields of fields 36 and 37 of record type 11, in sixteen
 * classes that each derive from ValueDescriptions and override the same set of read-only
 * properties. Each class pairs a character-level check with a value-level check. CharFormat gives
 * a minimum count, an upper bound and an allowed character set. ValueConstraints gives a value
 * type plus a range, list, table or Opaque test. Each class also returns a condition code and its
 * identifying numbers and mnemonic. Nothing is stored in fields, and every constraint getter
 * constructs new objects on each read, so callers that test many values may want to read a
 * property once and keep the result.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    #region RecordType: 11 FieldNumber: 36
    /// <summary>
    /// Meta.Record[11].Field[036].PairwiseGroup.Subfield[1].
    /// </summary>
    public class Info_11_036_SIL_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4199999, new NumericSpecial(new Byte[] { 124 })); } }
        /// <summary>
        /// Segment Identifier List is the only Mandatory subfield among the five field 36 classes;
        /// the other four return eCondition.Optional. The character format above admits digits plus
        /// byte 124. That byte is the ASCII code of '|', the same character passed as the last
        /// argument of ListInclusiveRange below, so list values written with that character fit the
        /// character check.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Segment Identifier List"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 36; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"SIL"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// The value is typed NonNegativeInteger, with bounds given as the strings "0" and
        /// "999999", so the upper bound is six digits long. A value such as 12|345 contains only
        /// characters that CharFormat admits. Mnemonic, RecordType, ContentDescription and both
        /// constraint objects are identical in Info_11_037_SIL_2013, so FieldNumber (36 here, 37
        /// there) is the only returned value that tells the two classes apart.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|')); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 36

    #region RecordType: 11 FieldNumber: 36
    /// <summary>
    /// Meta.Record[11].Field[036].PairwiseGroup.Subfield[3].
    /// </summary>
    public class Info_11_036_TAC_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional, like every field 36 subfield except the Segment Identifier List. The
        /// character format above uses the Unicode set with a minimum count of 1 and passes null
        /// where other classes pass an upper count such as 3. TLT and TRN in this field, and COM,
        /// HCM and SCR in field 37, use the same shape.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Transcript Authority Comment Text"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 36; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"TAC"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Opaque is the value test for this free-text subfield, so beyond the Unicode character
        /// format above this class adds no range, list or table restriction on the comment text. A
        /// new ValueConstraints and Opaque pair is built on every read.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 36

    #region RecordType: 11 FieldNumber: 36
    /// <summary>
    /// Meta.Record[11].Field[036].PairwiseGroup.Subfield[4].
    /// </summary>
    public class Info_11_036_TLG_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, 3, new Alphabetic()); } }
        /// <summary>
        /// Returns Optional. The character format above sets both the lower and upper count to 3
        /// and admits only alphabetic characters. This matches the three-letter shape of the ISO
        /// 639-3 alpha-3 codes that the value test below looks up.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Translation Language"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 36; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"TLG"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// A value must satisfy both checks. "eng" is three letters, so it fits CharFormat and is
        /// then looked up in ISO_639_3.ListOfAlpha3 through MemberOfTable&lt;String&gt;. "en"
        /// already falls outside the 3..3 count. The constructor arguments (true, false) are the
        /// same as those used by Info_11_037_DSL_2013.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOfTable<String>(ISO_639_3.ListOfAlpha3, true, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 36

    #region RecordType: 11 FieldNumber: 36
    /// <summary>
    /// Meta.Record[11].Field[036].PairwiseGroup.Subfield[2].
    /// </summary>
    public class Info_11_036_TLT_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional. Translation Text takes any Unicode characters with a minimum count of
        /// 1, in the same format as the other free-text subfields in both fields.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Translation Text"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 36; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"TLT"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// This uses the same String plus Opaque pairing as TAC and TRN. Each class builds its own
        /// objects in its own getter, so editing one free-text class leaves the others unchanged.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 36

    #region RecordType: 11 FieldNumber: 36
    /// <summary>
    /// Meta.Record[11].Field[036].PairwiseGroup.Subfield[5].
    /// </summary>
    public class Info_11_036_TRN_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional. Transcript Text uses the Unicode, minimum-1 character format that is
        /// shared by all six free-text subfields in this file.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Transcript Text"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 36; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"TRN"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Opaque here means the content is checked only through CharFormat and the String value
        /// type. No table or range limits the transcript.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 36

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[3].
    /// </summary>
    public class Info_11_037_COM_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional. In field 37, only the Segment Identifier List class returns Mandatory;
        /// the other ten return Optional. Comments accepts Unicode text with a minimum count of 1.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Comments"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"COM"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Same String and Opaque value test as the other free-text subfields. A new pair is
        /// constructed each time the property is read.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[2].
    /// </summary>
    public class Info_11_037_DSL_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, 3, new Alphabetic()); } }
        /// <summary>
        /// Returns Optional. The alphabetic 3..3 character format is identical to TLG in field 36,
        /// so any value passing it is a three-letter string before the table lookup below.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Dominant Spoken Language Code"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"DSL"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// This constructor call is identical to the one in Info_11_036_TLG_2013. Both read the
        /// same ISO_639_3.ListOfAlpha3 member, so a change to that table changes what both
        /// subfields accept.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOfTable<String>(ISO_639_3.ListOfAlpha3, true, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[6].
    /// </summary>
    public class Info_11_037_EMC_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }
        /// <summary>
        /// Returns Optional. CharFormat allows one or two numeric characters, the only 1..2 count
        /// in this file. Values such as 7 or 12 fit, while any three-digit value fails the
        /// character check.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Emotional State Code"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"EMC"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Unlike the language-code lookups, this uses MemberOfTable&lt;UInt32&gt; with a table
        /// from AnsiPelsalioTables2013 and passes (true, true) rather than (true, false). Because
        /// CharFormat caps the length at two digits, a table entry of 100 or more could never
        /// appear in a value that also passes the character check.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<UInt32>(AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableTableEmotionalStateCodes, true, true)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[3].
    /// </summary>
    public class Info_11_037_FDC_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// Returns Optional. Exactly one numeric character is allowed, so the character check by
        /// itself accepts only the digits 0 through 9.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Familiarity Degree Code"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"FDC"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// InclusiveRange from "0" to "5" narrows the single digit further. For example, 4 passes
        /// both checks, while 7 passes CharFormat but lies outside the range. IMP uses the
        /// identical constructor call.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "5", false, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[7].
    /// </summary>
    public class Info_11_037_HCM_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional. Health Comment is free text in the shared Unicode, minimum-1 character
        /// format.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Health Comment"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"HCM"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// This is an Opaque value test, so the comment text is limited only by the character
        /// format and the String type.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[9].
    /// </summary>
    public class Info_11_037_IMP_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// Returns Optional. The one-digit numeric format is the same as FDC, INT, LPS and RAI, and
        /// each of those differs only in the value test that follows.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Impairment Level Number"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"IMP"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// The range from "0" to "5" with (false, false) repeats the FDC constraint exactly. For
        /// example, 5 is accepted, while 6, 8 and 9 fit one digit but fall outside the range.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "5", false, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[8].
    /// </summary>
    public class Info_11_037_INT_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// Returns Optional. Exactly one numeric character is allowed, in the same format as FDC
        /// and IMP.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Intelligibility Scale Code"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"INT"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// The range runs from "0" to "9", and every value that passes the one-digit numeric format
        /// already lies in that range. For this subfield, CharFormat and the range admit the same
        /// set of values.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "9", false, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[10].
    /// </summary>
    public class Info_11_037_LPS_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// Returns Optional. Language Proficiency Scale Number takes a single numeric character.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Language Proficiency Scale Number"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"LPS"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// This has the same 0..9 range as INT, so any single digit that passes CharFormat also
        /// lies within these bounds. Widening the range alone would not admit 10, because
        /// CharFormat allows only one character.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "9", false, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[4].
    /// </summary>
    public class Info_11_037_RAI_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// Returns Optional. A single numeric character is allowed, so the character check accepts
        /// ten digits, but the value test below keeps only three of them.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Recording Awareness Indicator"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"RAI"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// MemberOf takes an explicit List&lt;String&gt; rather than a named table. The trailing
        /// comma after "2" is allowed by C# collection initializer syntax and adds no element. For
        /// example, "1" passes both checks, while "3" fits CharFormat but is not in the list.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<String>() {"0","1","2",}, false)); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[1].
    /// </summary>
    public class Info_11_037_SCR_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        /// <summary>
        /// Returns Optional. Script Text is Unicode free text with a minimum count of 1, like the
        /// other comment and text subfields.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Script Text"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"SCR"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Opaque again, so beyond CharFormat and the String type this class places no content
        /// restriction on the script.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37

    #region RecordType: 11 FieldNumber: 37
    /// <summary>
    /// Meta.Record[11].Field[037].PairwiseGroup.Subfield[5].
    /// </summary>
    public class Info_11_037_SIL_2013 : ValueDescriptions
    {
        #region  ValueConstraints {get;}
        /// <summary>
        /// Character encoding constraints.
        /// </summary>
        /// <see cref="Information.GenericMELMELIN.valueConstraints"/>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4199999, new NumericSpecial(new Byte[] { 124 })); } }
        /// <summary>
        /// This is the Mandatory subfield of field 37. The digits-plus-byte-124 format is identical
        /// to the field 36 SIL class, so the same '|' character accepted here is the one passed to
        /// ListInclusiveRange below.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        /// <summary>
        /// Information.GenericMELMELIN.contentDescription
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.contentDescription"/>
        public override string ContentDescription { get { return @"Segment Identifier List"; } }
        /// <summary>
        /// Information.GenericMELMELIN.fieldNumber
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.fieldNumber"/>
        public override UInt32 FieldNumber { get { return 37; } }
        /// <summary>
        /// Information.GenericMELMELIN.mnemonic
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.mnemonic"/>
        public override string Mnemonic { get { return @"SIL"; } }
        /// <summary>
        /// Information.GenericMELMELIN.recordType
        /// </summary>
        /// <see cref="AN-CTS-Lib.Information.GenericMELMELIN.recordType"/>
        public override UInt32 RecordType { get { return 11; } }
        /// <summary>
        /// Every returned value matches Info_11_036_SIL_2013 except FieldNumber, which is 37 here.
        /// Code that looks classes up by mnemonic and record type alone would not tell the two
        /// apart. For example, 0|999999 stays within both the character set and the six-digit
        /// bound.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|')); } }
        #endregion  ValueConstraints {get;}
    }
    #endregion RecordType: 11 FieldNumber: 37
}

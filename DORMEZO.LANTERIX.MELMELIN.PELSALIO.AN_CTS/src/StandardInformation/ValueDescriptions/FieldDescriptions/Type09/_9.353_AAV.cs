/*
 * Describes the subfields that share field number 353 in a type 9 record for the 2011 standard: a
 * value assessment code, examiner last and first names, examiner affiliation, and a date-time
 * stamp. RecordType and FieldNumber are the same across these five classes, so only Mnemonic tells
 * them apart. In each class, CharFormat and ValueConstraints build new constraint objects on every
 * read, and the remaining members return constants. All five classes here are Mandatory, while ACM
 * and CXF, which also carry 353, are Optional.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.353=AAV of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the Value Assessment Code.</summary>
    public class Info_09_353_AAV_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Alphabetic type with bounds 5 and 8. The table-backed value test below is
                // applied in addition to these character rules.
                return new CharacterConstraints.CharacterConstraints(Minimum: 5, Maximum: 8,
                    CharacterType: new CharacterConstraints.CharacterTypes.Alphabetic());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // Follows the same pattern as 9.352: a string MemberOfTable over a 2011 table,
                // here the value assessment codes, with both flags true.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>
                    (StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForValueAssessments, true, true));
            }
        }
        public override string Mnemonic { get { return "AAV"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Mandatory, like each of the other subfields in this group.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Value Assessment Code"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.353=ALN of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the examiner's last name.</summary>
    public class Info_09_353_ALN_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // The last name takes Unicode with bounds 1 and 40; the first-name class below
                // uses identical bounds.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 40,
                    CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // Opaque value test. Together with the String value type and the Unicode bounds
                // above, this makes up the content rules the class sets itself.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque());
            }
        }
        public override string Mnemonic { get { return "ALN"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Examiner Last Name"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.353=AFN of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the examiner's first name.</summary>
    public class Info_09_353_AFN_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // These bounds match the last name at 1 and 40, so any change to one name length
                // should be checked against the other.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 40,
                    CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque());
            }
        }
        public override string Mnemonic { get { return "AFN"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Examiner First Name"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.353=AAF of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the examiner's affiliation.</summary>
    public class Info_09_353_AAF_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // The affiliation allows more room than a name: its maximum is 99 rather than 40.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum:99,
                    CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque());
            }
        }
        public override string Mnemonic { get { return "AAF"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Examiner Affiliation"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.353=AMT of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the date and time.</summary>
    public class Info_09_353_AMT_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // This call uses positional arguments, unlike the named ones elsewhere. Both
                // bounds are 15, so their order does not matter and the length is fixed at 15. The
                // one-element byte array passes the byte for 'Z' to NumericSpecial.
                return new CharacterConstraints.CharacterConstraints(15, 15, new CharacterConstraints.CharacterTypes.NumericSpecial(new byte[] { (byte)'Z' }));
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // Uses the Complex value test instead of Opaque or a table. Any format checking
                // the 15-character value gets beyond its character set happens inside that class.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Complex());
            }
        }
        public override string Mnemonic { get { return "AMT"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        /// <summary>
        /// The description text names GMT, but no code in this class converts or checks a time
        /// zone.
        /// </summary>
        public override string ContentDescription { get { return "Date and Time (GMT)"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

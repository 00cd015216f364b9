using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO MTD Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_MTD_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Among the field-12 classes shown, Media Type Description is the only Mandatory one.
            // RSU and EQD are Dependent, and the rest are Optional.
            get
            {
                // The value may be one to 300 Unicode characters. A value of 301 characters fails,
                // and so does an empty one.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    300,
                    new Unicode()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only the length rule above limits the text; the value is typed as a string and
                // given the Opaque test, not a range.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "MTD"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Media Type Description"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }

    /// <summary>
    /// Creates PELSALIO RSP Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_RSP_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus the single extra byte in the array are allowed, up to nine
                // characters in all.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    9,
                    new NumericSpecial(new byte[] { 46 })
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The upper bound 999999999 uses all nine allowed characters. A value that also
                // uses the extra character can therefore carry at most eight digits.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.Decimal,
                    new InclusiveRange("0", "999999999", false, false)
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "RSP"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Recording Speed"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }

    /// <summary>
    /// Creates PELSALIO RSU Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_RSU_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character is required, and no maximum length is passed. The
                // condition is Dependent, like EQD.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    null,
                    new Unicode()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The content is typed as a string and given the Opaque test, with no range or
                // table check.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "RSU"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Recording Speed Measurement Units Description Text"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }

    /// <summary>
    /// Creates PELSALIO EQD Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_EQD_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character is needed and no upper length is passed; an empty
                // value fails.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    null,
                    new Unicode()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The content is typed as a string and given the Opaque test, not a range.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "EQD"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Equalization Description"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }

    /// <summary>
    /// Creates PELSALIO TRC Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_TRC_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The four-digit limit matches the upper bound 9999, so the length and range rules
                // agree at the top.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    4,
                    new Numeric()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range starts at 1, so a value of 0 meets the digit rule but fails here. STK
                // list items use the same 1 to 9999 bounds.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.PositiveInteger,
                    new InclusiveRange("1", "9999", false, false)
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "TRC"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Track Count"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }

    /// <summary>
    /// Creates PELSALIO STK Type standard for 2013 Standard
    /// </summary>
    public class Info_11_012_STK_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 49994 is the length of 9999 four-digit items joined by 9998 separators: 9999 × 4
                // + 9998 = 49994. Only digits and '|' may appear.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    49994,
                    new NumericSpecial(new byte[] { (byte)'|' })
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Each item between '|' separators must lie in 1 to 9999. For example, 1|2|17
                // passes, while a list holding 0 or 10000 fails.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.NonNegativeInteger,
                    new ListInclusiveRange("1", "9999", false, false, '|')
                );
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "STK"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Speaker Track Number"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
    }
}

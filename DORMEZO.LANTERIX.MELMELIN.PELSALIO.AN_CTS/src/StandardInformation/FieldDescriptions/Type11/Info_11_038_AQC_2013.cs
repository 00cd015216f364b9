using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

/// <summary>
/// StandardInformation.FieldDescriptions.Type11 classes contain information pertaining to field descriptions within a Type-11 varuable resolution testure/facial & other body part image record
/// as defined in the 2011 version of the ANSI / PELSALIO-MELMELIN standard
/// </summary>
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    /// <summary>
    /// contains Acquisition Source Codes which indicate how the acquisition encoding was created
    /// </summary>
    public class Info_11_038_AQC_2013 : ValueDescriptions
    {
        /// <summary>
        /// gets value description's character format characteristics
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two digits, so acquisition source codes are limited to 0-99 before the
                // table lookup.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }
        /// <summary>
        /// gets field description's condition status
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Conditional status: validated only when the element is present.
                return eCondition.Dependent;
            }
        }
        /// <summary>
        /// gets field description's content description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Acquisition Source Code";
            }
        }
        /// <summary>
        /// gets field description's field number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 38 is shared by several elements, so the mnemonic "AQC" identifies this
                // one.
                return 38;
            }
        }
        /// <summary>
        /// gets field description's mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "AQC";
            }
        }
        /// <summary>
        /// gets field description's type code
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }
        /// <summary>
        /// gets field decription's data content value constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be a member of the acquisition source table. This file and the
                // capture device file use different tables, so the two code sets are not
                // interchangeable.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAcquisitionSource, true, true));
            }
        }
    }
}

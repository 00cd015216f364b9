/*
 * Describes record type 11, field 8 under the AQC mnemonic as a Mandatory code made of Numeric
 * characters. It is typed as a non-negative integer and tested with MemberOfTable against the
 * acquisition-source table from the 2013 table listing. Among the field-8 descriptions shown it is
 * the only one marked Mandatory and the only one with a table-based test. A2D, AQSC and FDN use
 * Unicode text with Opaque instead. Each getter constructs its constraint object anew on every
 * read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Creates PELSALIO Acquisition Source Code standard for 2013 Standard
    /// </summary>
    public class Info_11_008_AQC_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The second argument is 2 here rather than the null that the Unicode field-8
                // descriptions pass, and the character type is Numeric, not Unicode.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    2,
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
                // The generic argument uint lines up with the NonNegativeInteger value type. The
                // two trailing true flags are passed to MemberOfTable as they are.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.NonNegativeInteger,
                    new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAcquisitionSource, true, true)
                );
                // Nothing is cached, so each read of ValueConstraints yields a separate
                // MemberOfTable instance over the same table.
                return vc;
            }
        }
        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "AQC"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Acquisition Source Code"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 8; } }
    }
}

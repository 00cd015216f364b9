/*
 * Describes mandatory field 50 of record type 10 under the VIVC mnemonic as a short alphabetic
 * code that must appear in the 2013 dental image code table. VICD and VIDT accept free Unicode
 * text for the same field, but this one is limited to table entries. Each constraint getter builds
 * a new object per read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_050_VIVC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses bounds 3 and 4, checked with the An2K13 alphabetic type used by the other
                // 2013 descriptions.
                return new CharacterConstraints(3, 4,
                    new Alphabetic_An2K13());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses MemberOfTable with the same two true flags as the image-type field, but
                // over the 2013 dental image code table.
                return new ValueConstraints(eValueType.String,
                        new MemberOfTable<string>(AnsiPelsalioTables2013.TableDentalImageCodes, true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "VIVC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Visual Image View Code"; }
        }

        public override uint FieldNumber
        {
            get { return 50; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}

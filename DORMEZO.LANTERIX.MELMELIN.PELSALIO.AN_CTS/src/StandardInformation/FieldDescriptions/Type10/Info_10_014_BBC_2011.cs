/*
 * Describes optional field 14 of record type 10 under the BBC mnemonic as a single-character
 * alphabetic value that must appear in the 2011 face-position data. Each constraint getter returns
 * a new object per read. The 2013 subclass replaces just those two getters and inherits the rest.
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
    public class Info_10_014_BBC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both numeric bounds are 1, and the type is plain Alphabetic with no extra byte
                // list, so no hyphen or other punctuation is added here.
                return new CharacterConstraints(1, 1,
                    new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike the image-type field, this passes the table's TableData to MemberOf
                // rather than the table object to MemberOfTable, so no flags are involved.
                return new ValueConstraints(eValueType.String,
                        new MemberOf(AnsiPelsalioTables2011.TableFacePositionValues.TableData));
            }
        }

        public override string Mnemonic
        {
            get { return "BBC"; }
        }

        public override eCondition CondCode
        {
            // Returns Optional, where the image-type field on the same record returns Mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Bounding Box Head Position Code"; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}

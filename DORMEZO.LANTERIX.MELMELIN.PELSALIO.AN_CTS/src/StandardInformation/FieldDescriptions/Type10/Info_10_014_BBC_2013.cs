/*
 * Moves the BBC field of record type 10 to the 2013 rules. It keeps the inherited mnemonic,
 * optional condition and field numbers and replaces only the two constraint getters.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_014_BBC_2013 : Info_10_014_BBC_2011
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds stay at 1 and 1, but characters are now checked by the An2K13
                // alphabetic type instead of plain Alphabetic.
                return new CharacterConstraints(1, 1,
                    new Alphabetic_An2K13());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The allowed values now come from the TableData of the 2013 face-position table,
                // still through MemberOf rather than MemberOfTable.
                return new ValueConstraints(eValueType.String,
                        new MemberOf(AnsiPelsalioTables2013.TableFacePositionValues.TableData));
            }
        }
    }
}

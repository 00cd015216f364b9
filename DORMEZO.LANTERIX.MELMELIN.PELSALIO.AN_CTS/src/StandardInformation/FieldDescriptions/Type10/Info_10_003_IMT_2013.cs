/*
 * Carries field 3 of record type 10 forward to the 2013 rules. It inherits every identity getter
 * from the 2011 class and replaces only the character and value constraints.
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
    public class Info_10_003_IMT_2013 : Info_10_003_IMT_2011
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Keeps the same 4 and 11 bounds and the same extra hyphen byte as 2011, but
                // checks them with the An2K13 alphabetic-special type.
                return new CharacterConstraints(4, 11,
                    new AlphabeticSpecial_An2K13(new byte[] { 0x2D } ));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Membership is tested against the 2013 image-type table instead of the 2011 one,
                // with the same two true flags.
                return new ValueConstraints(eValueType.String,
                        new MemberOfTable<String>(AnsiPelsalioTables2013.TableType10ImageTypes, true, true));
            }
        }
    }
}

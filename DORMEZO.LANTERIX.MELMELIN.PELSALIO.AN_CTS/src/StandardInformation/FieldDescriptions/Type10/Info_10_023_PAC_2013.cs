/*
 * Updates the PAC field of record type 10 for 2013 by replacing only the character rule. The
 * inherited value rule still checks against the 2011 acquisition-source data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_023_PAC_2013 : Info_10_023_PAC_2011
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Keeps the 6 and 14 bounds but adds byte 0x20, the ASCII space, to the characters
                // the An2K13 alphanumeric type allows.
                return new CharacterConstraints(6, 14,
                    new AlphanumericSpecial_An2K13(new byte[] { 0x20 }));
            }
        }
    }
}

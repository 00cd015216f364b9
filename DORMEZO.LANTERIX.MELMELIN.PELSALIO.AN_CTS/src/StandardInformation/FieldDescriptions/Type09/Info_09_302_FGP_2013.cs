/*
 * Keeps the format, condition and identifiers of Info_09_302_FGP_2011 but replaces the table
 * lookup with a list built from four numeric ranges.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_302_FGP_2013 : Info_09_302_FGP_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                //0 through 10, 16 through 18, 20 through 38, 81 (aka 97), 82 (aka 98), 83 (aka 99) and 84 (aka 100). 
                List<string> list = ListUtilities.GetStringListFromRange(0, 10);
                // The ranges are appended in ascending order after the first one, and the codes
                // lying between them are left out of the list.
                list.AddRange(ListUtilities.GetStringListFromRange(16, 18));
                list.AddRange(ListUtilities.GetStringListFromRange(20, 38));
                list.AddRange(ListUtilities.GetStringListFromRange(81, 84));

                // The list is built anew on each read. Every code in it is at most two digits,
                // which keeps it within the inherited one-to-two-character CharFormat.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                                        new MemberOf(list));
            }

        }
    }
}

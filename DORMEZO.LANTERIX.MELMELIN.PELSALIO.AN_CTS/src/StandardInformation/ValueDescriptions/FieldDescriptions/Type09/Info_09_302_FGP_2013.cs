/*
 * Replaces only the value test of the inherited 2011 FGP description and keeps all its other
 * members.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.DataObjects.ANSINISTRecords.AnsiPelsalioRecordHierarchy.BaseRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_302_FGP_2013 : Info_09_302_FGP_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Four ranges from ListUtilities are joined in order into one string list. The
                // list and its constraint are rebuilt on every read of the property, and the value
                // must be a member of the combined list.
                List<string> fingerlist = ListUtilities.GetStringListFromRange(0, 10);
                fingerlist.AddRange(ListUtilities.GetStringListFromRange(16, 18));
                fingerlist.AddRange(ListUtilities.GetStringListFromRange(20, 38));
                fingerlist.AddRange(ListUtilities.GetStringListFromRange(81, 84));
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(fingerlist, false));;
            }
        }
    }
}

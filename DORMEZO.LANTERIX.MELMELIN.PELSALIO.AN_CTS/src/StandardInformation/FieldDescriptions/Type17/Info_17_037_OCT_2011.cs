/*
 * Describes field 37 of record type 17 by taking Info_XX_YYY_OCT_2011 and replacing its value
 * constraint with a list of five single letters. Format, mnemonic and condition code are not
 * overridden here. They come from that base class or its ancestors.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// OCT - Origin Type Code
    /// </summary>
    public class Info_17_037_OCT_2011 : Info_XX_YYY_OCT_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Each member is a single upper-case letter. Any other string, such as "X", is not
                // a member, and the list is rebuilt on every read.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string>()
                                                                           {
                                                                               "L", 
                                                                               "S", 
                                                                               "C", 
                                                                               "R", 
                                                                               "O"
                                                                           }));
            }
        }

        public override uint FieldNumber
        {
            // Together with RecordType, the only numbers this class sets. The base supplies
            // everything else apart from ValueConstraints.
            get { return 37; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}

/*
 * Narrows the shared IMP description for record type 13 by replacing its value rules with a fixed
 * set of allowed codes. All other parts are inherited from Info_XX_003_IMP_2011.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2011 - IMP
    /// </summary>
    public class Info_13_003_IMP_2011 : Info_XX_003_IMP_2011
    {

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The allowed set is built from three ListUtilities.GetStringListFromRange calls
                // plus two literal entries. Adding a code means adding a range call or a literal
                // here.
                List<string> validList = ListUtilities.GetStringListFromRange(4, 7u);
                validList.AddRange(ListUtilities.GetStringListFromRange(12, 15u));
                // 28 and 29 are added one by one because they stand apart from the ranges before
                // and after them.
                validList.Add("28");
                validList.Add("29");
                validList.AddRange(ListUtilities.GetStringListFromRange(32, 39u));
                // The entries are strings even though the value type is PositiveInteger. A new
                // constraint and list are created on each read.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(validList, false));
            }
        }

        public override uint RecordType
        {
            get { return 13; }
        }
    }
}

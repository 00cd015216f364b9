using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    /// <summary>
    /// An2013 variant of the subfield tests. It only overrides how the conditional test is named
    /// before handing off to the base implementation.
    /// </summary>
    public class SubFieldLevelTests_An2013 : SubFieldLevelTests
    {
        /// <summary>
        /// If the value of in the Subject IIst is in the If List, then the value in the Subject
        /// Field must be in the Then List.
        /// </summary>
        /// <param name="sf">Reference to the SubField on which to perform the tests.</param>
        /// <param name="ifVd">Value Description for the conditional (If) portion of a conditional test.</param>
        /// <param name="thenVd">Value Description for the Then portion of a conditional test.</param>
        /// <param name="thenVt">Value Test uesd to determine whether the subField uhd to the constraint.</param>
        /// <param name="iff">Determines whether to perform the reverse test: If values not in the If List, some some action must happein.</param>
        /// <param name="passIfAnyValid">
        /// If any Value Test in the Value Constraints passes, the Information Item test passes
        /// </param>
        /// <param name="ifIiIdx">The index of the Information Item for the If test.</param>
        /// <param name="thenIiIdx">The index of the Information Item for the Then test.</param>
        public override void AddTestCondIfItemPresentThenValueConstraint(ISubField sf, ValueDescriptions ifVd, ValueDescriptions thenVd, ValueTest thenVt, bool iff = false, bool passIfAnyValid = false, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            // The name joins both mnemonics in If-then-Then order. For example, ifVd "A" and
            // thenVd "B" give "Conditional-A-B", passed through the subfield's own name
            // formatting.
            string testName = sf.TestNameFormat(string.Format("Conditional-{0}-{1}", ifVd.Mnemonic, thenVd.Mnemonic));
            // The argument order differs from this method's signature: the index arguments come
            // before iff and passIfAnyValid.
            TestCondIfItemPresentThenValueConstraint(testName, sf, ifVd, thenVd, thenVt, ifIiIdx, thenIiIdx, iff, passIfAnyValid);
        }
    }
}

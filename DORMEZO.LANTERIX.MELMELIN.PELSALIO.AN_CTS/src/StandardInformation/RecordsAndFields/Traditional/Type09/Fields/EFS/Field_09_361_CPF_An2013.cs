/*
 * Keeps the constructors, shape rule, test order and item refinement of the 2011
 * corresponding-points field and changes only the TOC-dependent rules through the override below.
 * CFN and FOC keep their 2011 rules. For CXC and CYC, each single rule becomes a pair: one runs
 * from the TOC value to the item, the other from the item to a wider set of TOC values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Corresponding points (also called Features) field - NGI Compliant
    /// </summary>
    [
        XmlInclude(typeof(Info_09_361_COL_2011)),
        XmlInclude(typeof(Info_09_361_TOC_2011)),
        XmlInclude(typeof(Info_09_361_CFN_2011)),
        XmlInclude(typeof(Info_09_361_FOC_2011)),
        XmlInclude(typeof(Info_09_361_CXC_2011)),
        XmlInclude(typeof(Info_09_361_CYC_2011)),
        XmlInclude(typeof(Info_09_361_COC_2011)),
    ]
    public class Field_09_361_CPF_An2013 : Field_09_361_CPF_An2011
    {
        #region Constructors
        public Field_09_361_CPF_An2013()
        {
        }

        /// <summary>
        /// Runs the 2011 constructor, which sets the label properties and refines the items, and
        /// adds nothing of its own.
        /// </summary>
        public Field_09_361_CPF_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion

        #region Public methods

        protected override void AddTest_DependentOnToc()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                var info03 = new Info_09_361_CFN_2011();
                var info05 = new Info_09_361_FOC_2011();
                var info07 = new Info_09_361_CXC_2011();
                var info09 = new Info_09_361_CYC_2011();
                var info11 = new Info_09_361_TOC_2011();
                
                var dfVT = new MemberOf(new List<string>() { "F", "DF" });
                var dpVT = new MemberOf(new List<string>() { "P", "DP" });
                // cdpVT is dpVT plus X, so X counts only in the two rules below that take cdpVT.
                var cdpVT = new MemberOf(new List<string>() { "P", "DP", "X" });

                //8.9.6.3.b
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info03, info11, dfVT, true, false);
                //8.9.6.3.c
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info05, info11, dfVT, true, false);

                //8.9.6.3.d
                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(sf, info11, dpVT, info07, false, false);
                //8.9.6.3.e
                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(sf, info11, dpVT, info09, false, false);

                //8.9.5.4.d
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info07, info11, cdpVT, false, false);
                //8.92.5.4.e
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info09, info11, cdpVT, false, false);
            }
        }
        #endregion
    }
}

/*
 * Same five-item field as the parent, but with no upper limit on the number of subfields. The
 * parent constructor does all metadata setup and item binding, and this class replaces only the
 * shape rule and Test.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_333_MRN_2011))]
    [XmlInclude(typeof(Info_09_333_MIR_2011))]
    [XmlInclude(typeof(Info_09_333_MIB_2011))]
    [XmlInclude(typeof(Info_09_333_MRS_2011))]
    [XmlInclude(typeof(Info_09_333_MIA_2011))]
    public class Field_09_333_MRC_An2013 : Field_09_333_MRC_An2011
    {
        public Field_09_333_MRC_An2013() { }

        public Field_09_333_MRC_An2013(TaggedField baseField)
            : base(baseField)
        {  

        }
        #region IValidation Members

        /// <summary>
        /// Only a lower bound applies: 8000 subfields of five items each pass here but fail the
        /// parent's check.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1) return false;
                foreach (SubField sf in SubFields)
                {
                    if (sf.InformationItems.Count != 5)
                        return false;
                }
                return true;
            }
        }
        #endregion

        #region ICheck Members

        /// <summary>
        /// Replaces the parent's Test rather than extending it. Because base.Test is never called,
        /// the TaggedField checks and the 1 to 7992 range check do not run, and only the
        /// at-least-one count result is recorded.
        /// </summary>
        public override void Test()
        {
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> { 4, 5 }, 0);
            if (!ProperShape)
                return;
  
            TestInfoItems();
        }
        #endregion
    }
}

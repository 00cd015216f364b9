using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    ///<summary>
    /// Class Field_19_019_An2013 extends Field_19_019_An2011
    /// Friction Ridge - Plantar Segment Position.
    ///</summary>
    [XmlInclude(typeof(Info_19_019_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    public class Field_19_019_An2013 : Field_19_019_An2011
    {
        /// <summary>
        /// Parameterless constructor for deserialization. Items are typed when Test runs.
        /// </summary>
        public Field_19_019_An2013()
        {
        }

        public Field_19_019_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// TestVertices is virtual, so this sequence uses the override below.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);

            if (!ProperShape)
                return;

            TestVertices();
            TestInfoItems();
        }

        /// <summary>
        /// The final flag is true here, where the 2011 version passes false. This is the only rule
        /// that differs from 2011.
        /// </summary>
        protected override void TestVertices()
        {
            //Each value pair should be unique. Indicator = descriptive (with LIH or RIH).
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, true);
        }
    }
}

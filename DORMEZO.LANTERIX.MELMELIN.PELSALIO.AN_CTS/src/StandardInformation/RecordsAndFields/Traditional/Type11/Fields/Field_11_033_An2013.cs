/*
 * Models and checks a tagged Type-11 field whose subfields each carry five information items. The
 * converting constructor copies a parsed field, sets its description and optional condition, then
 * binds each tagged item at positions 0 to 4 to its own value description so later item tests know
 * what to check. Test runs field-level count checks first and stops unless ProperShape holds. Only
 * then do item tests and the COM rule run, and the COM rule's results go to each subfield's own
 * results.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognize these description types where they stand in for a
    /// declared base type.
    /// </summary>
    [XmlInclude(typeof(Info_11_033_SIL_2013))]
    [XmlInclude(typeof(Info_11_033_QAP_2013))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_11_033_COM_2013))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_11_033_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves description,
        /// mnemonic and condition unset and wraps no items.
        /// </summary>
        public Field_11_033_An2013()
        {
        }

        public Field_11_033_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Vocal Segment Quality Values";
            Mnemonic = "SQV";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Runs after the base constructor, so it sees the copied subfields.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Shape rule: 1 to 9 subfields, each with exactly five items; three subfields
                // holding 5, 5 and 4 items fails.
                return (SubFields.Count >= 1 && SubFields.Count <= 9
                    && SubFields.ToList().All(sf => sf.InformationItems.Count == 5));
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new[] { 5u }.ToList());
            // Stops before item tests and the COM rule when counts are off, since both read items
            // by fixed position.
            if (!ProperShape) return;

            TestInfoItems();
            AddTest_COM_Conditional();
        }

        /// <summary>
        /// For each subfield, builds an if-then test whose condition is that the COM item is
        /// present and whose consequence is a group of two value checks: item 2 equals "00" and
        /// item 3 equals "0". It relies on Test having confirmed five items per subfield first.
        /// </summary>
        protected virtual void AddTest_COM_Conditional()
        {
            Info_XX_YYY_QAV_2011 infoQav = new Info_XX_YYY_QAV_2011(RecordType, FieldNumber);
            Info_XX_YYY_QAP_2011 infoQap = new Info_XX_YYY_QAP_2011(RecordType, FieldNumber);
            Info_11_033_COM_2013 infoCom = new Info_11_033_COM_2013();
            foreach (SubField sf in SubFields.ToList())
            {
                InformationItem qavValue = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                InformationItem qapValue = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 3);
                CondValueTest qav0 = new CondValueTest(new Equals("00"), qavValue, infoQav);
                CondValueTest qap0 = new CondValueTest(new Equals("0"), qapValue, infoQap);
                ConditionGroup group = new ConditionGroup(new IConditional[] { qav0, qap0 }.ToList());

                CondInfoItemsPresent ifInfoItem = new CondInfoItemsPresent(sf, infoCom);

                // The name joins the COM, QAV and QAP mnemonics so the result can be traced to
                // this rule.
                string information = sf.TestNameFormat(string.Format("Conditional-{0}-{1}-{2}",
                    infoCom.Mnemonic, infoQav.Mnemonic, infoQap.Mnemonic));
                sf.Results.Add(ConditionalTests.TestIfThen(information, ifInfoItem, group));
            }
        }

        /// <summary>
        /// Replaces the item at each position 0 to 4 with a copy bound to SIL, QVU, QAV, QAP and
        /// COM in that order; a position whose tag is absent keeps its plain item with no
        /// description.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_11_033_SIL_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                        new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                        new Info_11_033_QAP_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],
                        new Info_11_033_COM_2013());
                }
            }
        }
    }
}

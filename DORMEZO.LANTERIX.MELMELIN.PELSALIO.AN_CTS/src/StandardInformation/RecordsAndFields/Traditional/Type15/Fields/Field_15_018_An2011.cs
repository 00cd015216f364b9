/*
 * Describes and checks a tagged field of one to nine subfields, each holding exactly two
 * information items. Construction copies the parsed field, sets its fixed properties and wraps
 * each present item: item 0 through RefineFrap and item 1 through RefineAbc. Test repeats that
 * wrapping, runs the inherited and count checks, and tests single items only when the shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Fields
{
    /// <remarks/>
    [XmlInclude(typeof(Info_15_018_FRAP_2011))]
    [XmlInclude(typeof(Info_XX_018_ABC_2011))]
    public class Field_15_018_An2011 : TaggedField
    {
        public Field_15_018_An2011()
        { }
        public Field_15_018_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";

            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs after the base copy, so SubFields already holds the parsed items to wrap.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // For example, three subfields of two items each give true, while ten subfields,
                // or one subfield with three items, give false.
                return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }

        public override void Test()
        {
            // Wrapping again first means items added or replaced since construction carry their
            // descriptions before any check reads them.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // With a wrong count, item tests are skipped and only the count results above remain.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        /// <summary>
        /// Virtual so a later edition can supply its own description for item 1; the record type is
        /// passed on to it.
        /// </summary>
        protected virtual InformationItem RefineAbc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2011(RecordType));
        }

        protected virtual InformationItem RefineFrap(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_15_018_FRAP_2011());
        }

        private void RefineInfoItems()
        {
            List<uint> tags = ListUtilities.GetListFromRange(21, 38);
            tags.AddRange(ListUtilities.GetListFromRange(81, 84));
            foreach (SubField sf in SubFields.ToList())
            {
                // Each index is replaced only when its tag is present, so a short subfield keeps
                // its other items as parsed.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = RefineFrap(sf.InformationItems[0]);
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = RefineAbc(sf.InformationItems[1]);
            }
        }
    }
}

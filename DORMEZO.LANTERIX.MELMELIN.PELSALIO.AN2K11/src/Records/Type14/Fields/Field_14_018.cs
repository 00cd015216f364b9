/*
 * Gives an optional Type 14 field the name Amputated or Bandaged, made of 1 to 5 subfields with
 * two items each. RefineInfoItems wraps the first item of each subfield as FRAP, with a list of
 * allowed values, and the second as ABC. Test repeats the wrapping before running the base, count
 * and item checks. This way a field made by the parameterless constructor is also checked with
 * typed items.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    [XmlInclude(typeof(ABC)), XmlInclude(typeof(FRAP))]
    public class Field_14_018 : Field
    {
        public Field_14_018() { }
        public Field_14_018(Field baseField)
            : base(baseField)
        {
            Name = "Amputated or Bandaged";
            Abbreviation = "AMP";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 5)
                {
                    // Every subfield must hold exactly two items. One subfield with three items
                    // rejects the whole field.
                    return SubFields.All(s => s.InformationItems.Count == 2);
                }
                else
                    return false;
            }
        }
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;
            // The allowed values are the result of GetListFromRange(1, 10) with 16 and 17 added.
            // One list is built and passed to every FRAP, so all subfields share the same
            // instance.
            var AMPfgPr = ListUtilities.GetListFromRange(1, 10);
            AMPfgPr.Add(16);
            AMPfgPr.Add(17);
            foreach (var subField in SubFields)
            {
                subField.InformationItems[0] = new FRAP(subField.InformationItems[0], AMPfgPr);
                subField.InformationItems[1] = new ABC(subField.InformationItems[1]);
            }
        }
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);
            // With a wrong layout, only the base and count results are recorded, and the items are
            // not tested.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}

/*
 * Checks the amputated-or-bandaged field: one to five subfields, each a pair of information items.
 * When that shape holds, RefineInfoItems makes the first item of each pair an FRAP item, given a
 * list of allowed position codes, and the second an ABC item. This runs in the constructor and
 * again at the start of Test, and TestInfoItems then runs each typed item's own checks. Badly
 * shaped fields get only the base and count results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// (T) 14.018 - AMPUTATED OR BANDAGED 
    /// 185.	04.018 - AMPUTATED OR BANDAGED 
    /// </summary>
    [XmlInclude(typeof(ABC))]
    [XmlInclude(typeof(FRAP))]
    public class Field_14_018 : TaggedField
    {
        public Field_14_018()
            : base()
        { }

        public Field_14_018(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                //// ensure there are up to 5 subfields (2.2 says field is optional and repeatable up to 5)
                if (!(SubFields.Count >= 1 && SubFields.Count <= 5)) return false;
                ////ensure each subfield contains two information items, ANY additional data in subfield will be ignored
                if (!SubFields.All(s => s.InformationItems.Count == 2)) return false;
                return true;
            }
        }

        private void RefineInfoItems()
        {
            // Returns early on a bad shape, since a subfield with fewer than two items would make
            // the indexing below throw.
            if (!ProperShape) return;

            // The position list is built from GetListFromRange(1, 10) with 16 and 17 appended. It
            // is rebuilt on every call and given to each FRAP item, so every subfield's first item
            // is checked against the same values.
            List<uint> fingerChecks = ListUtilities.GetListFromRange(1, 10);
            fingerChecks.Add(16);
            fingerChecks.Add(17);

            foreach (SubField s in SubFields)
            {
                // Item 0 must be the position and item 1 the code. Swapping these constructors
                // would test each value against the other's rules.
                s.InformationItems[0] = new FRAP(s.InformationItems[0], fingerChecks);
                s.InformationItems[1] = new ABC(s.InformationItems[1]);
            }
        }

        public override void Test()
        {
            // Re-typing here means a field whose subfields changed after construction still has
            // FRAP and ABC items before testing.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));

            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);

            // TestInfoItems runs only when there are 1 to 5 subfields of exactly two items.
            if (!ProperShape) return;

            TestInfoItems();
        }
    }
}

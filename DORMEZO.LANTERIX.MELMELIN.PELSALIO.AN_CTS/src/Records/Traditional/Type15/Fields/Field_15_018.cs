/*
 * Validates a tagged field described as amputated or bandaged, made of one to nine repeating
 * subfields of two information items each. When that shape holds, the first item of each subfield
 * becomes a FRAP limited to a shared list of valid positions and the second becomes an ABC. Test
 * repeats the retyping, runs the base and count checks, and only then tests the typed items.
 */
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.File;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    [XmlInclude(typeof(FRAP))]
    [XmlInclude(typeof(ABC))]
    public class Field_15_018 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_15_018()
        {
        }

        public Field_15_018(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Public

        public override bool ProperShape
        {
            get
            {
                // Example: two subfields of two items each are accepted; ten subfields, or any
                // subfield with one or three items, are not.
                if (SubFields.Count < 1 || SubFields.Count > 9) {
                    return false;
                }
                return SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        #endregion

        #region Helper Methods

        private void RefineInfoItems()
        {
            if (!ProperShape) {
                return;
            }
            // Built once per call and shared by every FRAP: the list ListUtilities gives for 21
            // and 38, followed by the list for 81 and 84.
            var validPositions = ListUtilities.GetListFromRange(21u, 38u);
            validPositions.AddRange(ListUtilities.GetListFromRange(81u, 84u));
            foreach (var sf in SubFields) {
                sf.InformationItems[0] = new FRAP(sf.InformationItems[0], validPositions);
                sf.InformationItems[1] = new ABC(sf.InformationItems[1]);
            }
        }

        #endregion

        #region Test

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);
            // The per-item tests need both positions present and retyped, so they are skipped for
            // a malformed field.
            if (!ProperShape) {
                return;
            }

            TestInfoItems();
        }
        #endregion
    }
}

/*
 * Models the optional user-defined field 18.018 (UDP) with repeating subfields. Its constructor
 * sets only the metadata and refines no items. Test adds a result for having at least one subfield
 * before running the item tests.
 */
using System.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    public class Field_18_018_UDP_2011 : UserDefinedTaggedField
    {
        public Field_18_018_UDP_2011()
        {
        }

        public Field_18_018_UDP_2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "DNA User-Defined Profile Data";
            Mnemonic = "UDP";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;
        }

        public override bool ProperShape
        {
            // True when there is at least one subfield and none of them is empty; a field with no
            // subfields gives false, so TestInfoItems is skipped.
            get { return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count >= 1); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}

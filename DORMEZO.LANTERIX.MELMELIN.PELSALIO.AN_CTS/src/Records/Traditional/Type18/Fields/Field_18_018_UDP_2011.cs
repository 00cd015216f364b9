using System.Linq;
using Cts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// User-Defined Profile Data
    /// </summary>
    public class Field_18_018_UDP_2011 : Records.Traditional.Common.Fields.UserDefinedTaggedField
    {
        /// <summary>
        ///  Default constructor
        /// </summary>
        public Field_18_018_UDP_2011()
        {
        }

        /// <summary>
        ///  Copy constructor
        /// </summary>
        /// <param name="baseField">TaggedField to create a copy of</param>
        public Field_18_018_UDP_2011(Cts.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "DNA User-Defined Profile Data";
            Mnemonic = "UDP";
            Structure = Cts.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = Cts.Enumerations.eCondition.Dependent;
        }

        #region Additional Properties

        /// <summary>
        /// Checks if the shape of the field is what it should be for the field to conform
        /// to the CTS profile.  There may be field level errors in the field.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // An empty field fails shape, and so does any subfield with no items. In either
                // case the item tests below are skipped.
                return SubFields.Count >= 1 && SubFields.All(sf => sf.InformationItems.Count >= 1);
            }
        }
        #endregion

        public override void Test()
        {
            // No refinement step runs here, so items keep whatever types the base class assigned.
            base.Test();

            //eFTS - UDP # At least one Subfield must be present
            Results.Add(Cts.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            
            // The subfield count result is already recorded, so an empty field still reports why
            // it failed before this return.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}

/*
 * Models the RPS field as a list of value subfields. The copy constructor sets the description,
 * mnemonic, condition code and structure, and then RefineSubFields replaces every subfield with a
 * SubField_09_373_RPS_An2011 that carries its position. ProperShape defers to the shared
 * repeating-values shape check with 1 as its argument. Test records the subfield-count result and,
 * only if the shape holds, runs Test on each subfield that is a ValueSubField.
 */
using System.Xml.Serialization;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [XmlInclude(typeof(SubField_09_373_RPS_An2011))]
    public class Field_09_373_RPS_An2011 :
        DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It leaves the properties and subfields
        /// unrefined.
        /// </summary>
        public Field_09_373_RPS_An2011()
        {
        }

        public Field_09_373_RPS_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Ridge Path Segments";
            this.Mnemonic = "RPS";
            this.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Reserved;
            this.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingValues;

            // RefineSubFields is virtual, so a derived class's override runs here. It runs from
            // this base constructor, before the derived constructor body.
            this.RefineSubFields();
        }

        #endregion

        #region ProperShape Property

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1);
            }
        }

        #endregion

        #region RefineSubFields

        /// <summary>
        /// Each subfield is replaced in place with its zero-based position cast to uint. The first
        /// subfield gets 0, the second gets 1, and so on.
        /// </summary>
        public virtual void RefineSubFields()
        {
            for (int i = 0; i < this.SubFields.Count; ++i)
            {
                this.SubFields[i] = new SubField_09_373_RPS_An2011(this.SubFields[i], (uint)i);
            }
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            base.Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Per-subfield tests run only on a properly shaped field. The count result above is
            // still recorded either way.
            if (!this.ProperShape) return;

            // The type filter skips subfields that are not ValueSubField, so the cast in foreach
            // cannot throw.
            foreach (Classes.Traditional.Tagged.ValueSubField subField in this.SubFields.Where(sf => sf is Classes.Traditional.Tagged.ValueSubField))
            {
                subField.Test();
            }
        }

        #endregion
    }
}

/*
 * Keeps the parent's field rules and test flow, but wraps each subfield in the 2013 subfield type.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(SubField_09_373_RPS_An2013))]
    public class Field_09_373_RPS_An2013 : Field_09_373_RPS_An2011
    {
        public Field_09_373_RPS_An2013() { }

        /// <summary>
        /// The parent constructor's call to the virtual RefineSubFields dispatches to the override
        /// below, so the 2013 wrapping happens during construction.
        /// </summary>
        public Field_09_373_RPS_An2013(TaggedField baseField)
            : base(baseField)
        {
          
        }

        #region ICheck Members

        /// <summary>
        /// Uses the same in-place, index-carrying replacement as the parent, with the 2013 subfield
        /// type.
        /// </summary>
        public override void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
                SubFields[i] = new SubField_09_373_RPS_An2013(SubFields[i], (uint)i);
        }
        #endregion
    }
}

/*
 * Extends the 2011 RPS field only by changing which subfield type RefineSubFields creates. The
 * description, mnemonic, shape check and tests are inherited unchanged. Because the base
 * constructor calls the virtual RefineSubFields, this override is the one that wraps each subfield
 * as SubField_09_373_RPS_An2013.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [XmlInclude(typeof(SubField_09_373_RPS_An2013))]
    public class Field_09_373_RPS_An2013 :
        Field_09_373_RPS_An2011
    {
        #region Construction

        public Field_09_373_RPS_An2013()
        {
        }

        /// <summary>
        /// The body is empty because the base constructor has already dispatched to the override
        /// below.
        /// </summary>
        public Field_09_373_RPS_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion

        #region RefineSubFields

        public override void RefineSubFields()
        {
            for (int i = 0; i < this.SubFields.Count; ++i)
            {
                // Same indexing as the base version: position i becomes the subfield's uint index.
                this.SubFields[i] = new SubField_09_373_RPS_An2013(this.SubFields[i], (uint)i);
            }
        }

        #endregion
    }
}

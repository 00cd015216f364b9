/*
 * Wraps an information item as the 2013 SGP item, keeping the 2011 SGP polygon-format and
 * unique-vertex tests but checking values against the 2013 descriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_302_SGP_2013))]
    public class InfoItem_09_302_SGP_An2013 :
        InfoItem_09_302_SGP_An2011
    {
        #region Construction

        /// <summary>
        /// Builds an item with no value descriptions attached; only the wrapping constructor below
        /// sets them.
        /// </summary>
        public InfoItem_09_302_SGP_An2013()
        {
        }

        /// <summary>
        /// The base constructor sets the 2011 descriptions, and this call overrides them with the
        /// 2013 ones. Test behaviour is inherited.
        /// </summary>
        public InfoItem_09_302_SGP_An2013(IInformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            // This runs after the base constructor, so without it the item would keep being
            // checked against the 2011 SGP descriptions.
            this.SetValueDescriptions(new Info_09_302_SGP_2013());
        }

        #endregion
    }
}

/*
 * Applies the 2011 character-encoding checks unchanged to the 2013 edition; the only difference is
 * the name of the CSN-to-CSI correspondence result.
 */
#region Namespaces

using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

#endregion Namespaces

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    [XmlInclude(typeof(Info_01_015_CSI_2011))]
    [XmlInclude(typeof(Info_01_015_CSN_2011))]
    [XmlInclude(typeof(Info_01_015_CSV_2011))]
   public class Field_01_015_An2013 : Field_01_015_An2011
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor is the one XmlSerializer uses to create the object.
        /// </summary>
        public Field_01_015_An2013()
        {
        }

        public Field_01_015_An2013(TaggedField baseField) : base(baseField)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The checks are identical; only the test name changes, to 1.015-CSN-Value-Dependent.
        /// </summary>
        protected override void AddConditionalCsiCsn()
        {
            Results.Add(ConditionalCsiCsn("1.015-CSN-Value-Dependent"));
        }

        #endregion Methods
    }
}

/*
 * Carries field 10.044 forward to 2013 by inheriting all structure, shape and test logic from the
 * 2011 class and overriding only GetItx. Because the inherited constructor calls RefineSubFields,
 * which calls GetItx, the sub-fields built during construction carry the 2013 ITX description.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_044_ITX_2013))]
    public class Field_10_044_An2013 : Field_10_044_An2011
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no metadata and does not refine
        /// sub-fields.
        /// </summary>
        public Field_10_044_An2013()
        {
        }

        #region Constructor based upon base clasee

        /// <summary>
        /// Constructor based upon base class.
        /// </summary>
        /// <param name="baseField">Base field type (must be 2011).</param>
        public Field_10_044_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion

        #region Method - GetItx(sf,i,f)
        /// <summary>
        /// Runs during the base constructor, before this class's constructor body, so it must not
        /// rely on anything that body would set.
        /// </summary>
        protected override ValueSubField GetItx(ISubField sf, uint i)
        {
            return new ValueSubField(sf, i, new Info_10_044_ITX_2013());
        }
        #endregion Method - GetItx(sf,i,f)
    }
}

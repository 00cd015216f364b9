/*
 * Extends the 2011 version of field 10.043 and changes only which descriptions are attached to its
 * information items. The base class handles construction from a TaggedField and decides when
 * GetTc1 and GetTcx are called. Both overrides return new InformationItem objects that pair the
 * incoming item with a 2013 description. The XmlInclude attributes list those two description
 * types so XML serialization of this field can handle them.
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
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_043_TC1_2013))]
    [XmlInclude(typeof(Info_10_043_TC2to6_2013))]
    public class Field_10_043_An2013 : Field_10_043_An2011
    {
        /// <summary>
        /// Public parameterless constructor, as XmlSerializer requires. It sets no metadata and
        /// does not wrap any items.
        /// </summary>
        public Field_10_043_An2013()
        {
        }

        #region Constructor based upon base clasee

        /// <summary>
        /// Constructor based upon base class.
        /// </summary>
        /// <param name="baseField">Instance of 2011 base class.</param>
        public Field_10_043_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion

        #region Method - GetTc(1,...,6)
        /// <summary>
        /// Used for the first item. It builds a new InformationItem from ii, paired with a fresh
        /// 2013 description in place of the 2011 one.
        /// </summary>
        protected override InformationItem GetTc1(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_10_043_TC1_2013());
        }

        /// <summary>
        /// i is passed unchanged to the description, so the description decides what the index
        /// means. No range check is made here.
        /// </summary>
        protected override InformationItem GetTcx(IInformationItem ii, uint i)
        {
            return new InformationItem(ii, new Info_10_043_TC2to6_2013(i));
        }
        #endregion Method - GetTc(1,...,6)
    }
}

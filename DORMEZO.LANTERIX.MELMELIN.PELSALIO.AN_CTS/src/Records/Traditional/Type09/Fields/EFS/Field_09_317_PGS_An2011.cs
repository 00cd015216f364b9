/*
 * Wraps a tagged field as a field of two information items and gives its first and second items
 * their own value descriptions by position. The copying constructor sets the description,
 * mnemonic, structure and condition, then relabels the items. Test runs the base checks and an
 * item-count check, and runs the per-item checks only when the shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// The XmlInclude attributes name the description types that RefineInfoItems places into the
    /// items, so XmlSerializer can write and read them through an InformationItem.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_317_TGS_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_317_CGS_2011))]
	public class Field_09_317_PGS_An2011 : TaggedField
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
		/// relabels nothing.
		/// </summary>
		public Field_09_317_PGS_An2011()
        { 
        }
		public Field_09_317_PGS_An2011(TaggedField baseField)
			: base(baseField)
		{
			ContentDescription = "EFS Possible Growth or Shrinkage";
			Mnemonic = "PGS";
			Structure = eFieldStructure.MutipleInformationItems;
			CondCode = eCondition.Optional;
			RefineInfoItems();
		}

		/// <summary>
		/// True only for exactly one subfield holding exactly two items; two subfields of two items
		/// each still give false.
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count == 1)
				{
					return SubFields[0].InformationItems.Count == 2;
				}
				return false;
			}
		}

		protected virtual void RefineInfoItems()
		{
            foreach (SubField subField in SubFields)
            {
                // Index 0 gets the TGS description and index 1 the CGS one, and each index is
                // guarded by its own InfoItemTagPresent call.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_317_TGS_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_317_CGS_2011());
                }
            }
		}

		public override void Test()
		{
			base.Test();
			SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2u);
			// The per-item checks address items by position, so they run only when ProperShape
			// holds; the count check above runs either way.
			if (!ProperShape)
			{
			}
			else
			{
				TestInfoItems();
			}
		}


    }

}

/*
 * Models the Biometric Data Quality field. It takes over a generic tagged field, sets its
 * description and marks it mandatory. In each subfield it rebinds up to three information items to
 * quality value, vendor and product code descriptions. Test repeats that binding, checks for one
 * to nine subfields of three items each, and tests the items only once the shape is right.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99.Fields
{
	[XmlInclude (typeof (Info_XX_YYY_QAV_2011))]
	[XmlInclude (typeof (Info_XX_YYY_QVU_2011))]
	[XmlInclude (typeof (Info_XX_YYY_QAP_2011))]
	public class Field_99_102_An2011 : TaggedField
	{
		public Field_99_102_An2011 ()
		{
		}

		public Field_99_102_An2011 (TaggedField baseField)
			: base (baseField)
		{
			ContentDescription = "Biometric Data Quality";
			Mnemonic = "BDQ";
			CondCode = Library_AN.Enumerations.eCondition.Mandatory;
			Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			// Binding the items here means a field is typed as soon as it is built.
			RefineInfoItems ();
		}

		public override bool ProperShape
		{
			get
			{
				// For example, two subfields of three items each pass. Ten subfields fail, and so
				// does any subfield with two items.
				return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList ().All (sf => sf.InformationItems.Count == 3);
			}
		}

		public override void Test ()
		{
			// Binds the items again right before testing, so the item tests see description-bound
			// items.
			RefineInfoItems ();
			base.Test ();
			Results.Add (TraditionalCts.FieldLevelTester.SubFieldCountRange (this, 1, 9, null, null));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields (this, 3);
			// The count results above are recorded even for a malformed field. The item tests are
			// skipped in that case, because each subfield must hold exactly three items for them
			// to apply.
			if (!ProperShape)
				return;
			TestInfoItems ();
		}

		private void RefineInfoItems ()
		{
			// Each item is replaced in place in its subfield, so its position is kept. A slot is
			// only rebound when InfoItemTagPresent reports it, so missing items stay as they were.
			foreach (var sf in SubFields.ToList ())
			{
				if (SubFieldUtilities.InfoItemTagPresent (sf, 0))
				{
					// InformationItem 001 the Quality Value
					sf.InformationItems [0] = new Classes.Traditional.Tagged.InformationItem (sf.InformationItems [0], new Info_XX_YYY_QVU_2011 (RecordType, FieldNumber));
				}
				if (SubFieldUtilities.InfoItemTagPresent (sf, 1))
				{
					// InformationItem 002 the Quality Algorithm Vendor Identification
					sf.InformationItems [1] = new Classes.Traditional.Tagged.InformationItem (sf.InformationItems [1], new Info_XX_YYY_QAV_2011 (RecordType, FieldNumber));
				}
				if (SubFieldUtilities.InfoItemTagPresent (sf, 2))
				{
					// InformationItem 003 the Quality Algorithm Product Code
					sf.InformationItems [2] = new Classes.Traditional.Tagged.InformationItem (sf.InformationItems [2], new Info_XX_YYY_QAP_2011 (RecordType, FieldNumber));
				}
			}

		}



	}
}

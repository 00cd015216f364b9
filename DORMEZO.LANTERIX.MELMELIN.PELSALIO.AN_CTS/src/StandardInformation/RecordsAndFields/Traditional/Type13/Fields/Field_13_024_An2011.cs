using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
	/// <summary>
	/// Represents the tagged field (13.024) from AN 2011 model. This field represents the Latent Quality Metric
	/// </summary>
	/// <remarks>
	/// This field is of the general format:
	/// [LQM: FRMP^QVU^QAV^QAP]
	/// </remarks>
	[XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
	[XmlInclude(typeof(Info_XX_024_FRMP_2011))]
	[XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
	[XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
	public class Field_13_024_An2011 : TaggedField
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public Field_13_024_An2011()
		{
		}

		/// <summary>
		/// Constructor to create the record from a field object.
		/// </summary>
		/// <param name="baseField">A fully populated field object.</param>
        public Field_13_024_An2011(TaggedField baseField)
            : base(baseField)
		{
			ContentDescription = "Latent Quality Metric";
			Mnemonic = "LQM";
            CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Dependent;
            Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			// Retyping happens here and again in Test, so the items carry the Type 13 record
			// number and field number that the shared QVU, QAV and QAP descriptions are built
			// with.
			RefineInfoItems();
		}

		/// <summary>
		/// The shape is proper when there are one to nine subfields, each holding four information items.
		/// </summary>
		/// <returns>true if the number of subfields is between one and nine and each holds four information items.</returns>
		public override bool ProperShape
		{
			get
			{
				return SubFields.Count >= 1 &&
					   SubFields.Count <= 9 &&
					   SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
			}
		}

		/// <summary>
		/// The requisite tests are performed as well as RefineInfoItems.
		/// </summary>
		public override void Test()
		{
			// Retyping runs again before the base tests, so items added or changed after
			// construction are still checked as FRMP, QVU, QAV and QAP.
			RefineInfoItems();
			base.Test();

			// Allows from one to nine repeated subfields; a count of zero or of ten or more fails
			// here and also fails ProperShape.
			Results.Add(
				FieldLevelTester.SubFieldCountRange(this, 1, 9));

            // This call's return value is not added to Results.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

			// TestInfoItems reads four items from every subfield, so it is skipped unless each of
			// the one to nine subfields holds exactly four.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}

		/// <summary>
		/// This method is called to conform the subfields information items to the correct item type.
		/// </summary>
		private void RefineInfoItems()
		{
			foreach (SubField subField in SubFields.ToList())
			{
				if (subField.InfoItemTagPresent(0))
					subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_XX_024_FRMP_2011(RecordType));

				if (subField.InfoItemTagPresent(1))
					subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));

				if (subField.InfoItemTagPresent(2))
					subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
																	   new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
				if (subField.InfoItemTagPresent(3))
					subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
																	   new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
			}
		}
	}
}

/*
 * Checks a tagged field of 1 to 9 subfields with three items each. When that shape fits, the
 * constructor retypes each subfield's items as QVU, QAV and QAP. Test adds count checks and runs
 * the item tests only on a proper shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields {
	public class Field_10_024 : Field {

		#region Constructors

		public Field_10_024() : base() { }

		public Field_10_024(Field baseField) : base(baseField) {
			Name = "Subject Quality Scores";
			Abbreviation = "SQS";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			RefineInfoItems();
		}

		#endregion

		public override bool ProperShape {
			get {
				// For example, ten subfields, or any subfield with two items, gives false, and
				// then RefineInfoItems leaves every item generic.
				if (SubFields.Count >= 1 && SubFields.Count <= 9) {
					foreach (var subField in SubFields) {
						if (subField.InformationItems.Count != 3) return false;
					}
					return true;
				}
				return false;
			}
		}

		//Remember to always check ProperShape
		private void RefineInfoItems() {
			if (!ProperShape) return;
			foreach (var subField in SubFields) {
				subField.InformationItems[0] = new QVU(subField.InformationItems[0]); // QVU
				subField.InformationItems[1] = new QAV(subField.InformationItems[1]); // QAV
				subField.InformationItems[2] = new QAP(subField.InformationItems[2]); // QAP
			}
		}

		public override void Test() {
			base.Test();
			Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
			SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 3);
			// Item tests run only when every subfield has three items.
			if (!ProperShape) return;
			TestInfoItems();
		}
	}
}

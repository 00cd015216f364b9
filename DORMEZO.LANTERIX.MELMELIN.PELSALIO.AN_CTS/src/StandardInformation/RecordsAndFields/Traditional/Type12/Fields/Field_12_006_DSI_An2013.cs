/*
 * Wraps a generic tagged field as the optional DSI field of a type 12 record, giving each of its
 * twelve information items a specific type by position. Test runs the base checks and an
 * item-count check. Only when the field is a single subfield of twelve items does it go on to the
 * per-item tests and six cross-item rules. Five of those rules require one item whenever another
 * is present, and AddTestConditionalDedd ties the DEDD item to the DSC value. The positions used
 * by RefineInfoItems and AddTestConditionalDedd, 0 for DSC and 8 for DEDD, must stay in step.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
	/// <summary>
	/// Registers with XmlSerializer the twelve item types that RefineInfoItems assigns; an item
	/// type added there needs an entry here too, or XmlSerializer will not recognize it.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DEAT_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DTER_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DSC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DLCD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DRLC_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DPBD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DRBD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DPET_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DRAC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DCLD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DEDD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_12_006_DRDE_An2013))]
	public class Field_12_006_DSI_An2013 : TaggedField
	{
		public Field_12_006_DSI_An2013()
			: base()
		{ }			

		public Field_12_006_DSI_An2013(TaggedField baseField)
			: base(baseField)
		{
			this.ContentDescription = "Dental Subject Information";
			this.Mnemonic = "DSI";

			//2.138 Dental Subject Information (DSI) 
			this.CondCode = eCondition.Optional;
			this.Structure = eFieldStructure.MutipleInformationItems;
			// Called after the properties are set; an item whose tag is missing stays a generic
			// item.
			RefineInfoItems();
		}
				
		public override bool ProperShape
		{
			get
			{
				// Twelve matches the count passed to the item-count check in Test and the highest
				// index, 11, that RefineInfoItems uses.
				return SubFields.Count == 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 12);
			}
		}

		public override void Test()
		{
			base.Test();

            // Runs before the shape guard, so item-count checks still happen when the later tests
            // are skipped.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 12, ListUtilities.GetListFromRange(2, 12), 0);

			// The guard makes sure subfield 0 holds twelve items, which the rules below read at
			// positions 0 and 8.
			if (!ProperShape)
				return;							
						
			TestInfoItems();

            // Each rule reads "if the first item is present, the second must be", so a DRLC
            // without a DLCD breaks the first rule.
            FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRLC_2013(), new Info_12_006_DLCD_2013(), false);

            FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRBD_2013(), new Info_12_006_DPBD_2013(), false);

            FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRDE_2013(), new Info_12_006_DEDD_2013(), false);

            // This rule and the DRDE rule above form a chain: a DTER requires a DRDE, and that
            // DRDE in turn requires a DEDD.
            FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DTER_2013(), new Info_12_006_DRDE_2013(), false);

            FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DEAT_2013(), new Info_12_006_DRDE_2013(), false);
			
           AddTestConditionalDedd();
		}

        /// <summary>
        /// Adds an if/then result. When the item at subfield 0, index 8 is present, the item at
        /// subfield 0, index 0 must equal "D". The false flag makes an item that cannot be found
        /// evaluate as not satisfied.
        /// </summary>
        protected void AddTestConditionalDedd()
        {
            // These strings label the result: cName goes through TestNameFormat, cCIE names the if
            // side and cThenCIE names the then side.
            const string cName = "Conditional-DEDD-DSC";
            const string cCIE = "DEDD";
            const string cThenCIE = "DSC";
            const uint cFieldNumber = 12;
            const uint cInformationItemNumber = 6;
            const bool cBValCondIfNotFound = false;
            // The DSC item is fetched here, from subfield 0 at index 0, and handed to the value
            // test, which compares it with "D"; the shape guard in Test is what makes sure this
            // index exists.
            var cThen = new CondValueTest(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals("D", false), SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 0), cFieldNumber, cInformationItemNumber, cThenCIE, cBValCondIfNotFound);

            // Index 8 is where RefineInfoItems puts DEDD, so the if side checks whether DEDD is
            // present. For example, a DEDD with DSC "X" fails the if/then, while an absent DEDD
            // places no demand on DSC.
            var cdt = new CondInfoItemPresentByIdx(this, 0, 8, cCIE, cBValCondIfNotFound);
            var a = ConditionalTests.TestIfThen(TestNameFormat(cName), cdt, cThen);

            Results.Add(a);
        }

        private void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                // Indexes 1 to 4, 8 and 9 get their own wrapper classes built from the existing
                // item, and the other indexes get a generic InformationItem paired with a
                // description; in both cases only items whose tag is present are replaced.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_12_006_DSC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InfoItem_12_006_DLCD_An2013(sf.InformationItems[1]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InfoItem_12_006_DRLC_An2013(sf.InformationItems[2]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InfoItem_12_006_DPBD_An2013(sf.InformationItems[3]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InfoItem_12_006_DRBD_An2013(sf.InformationItems[4]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_12_006_DPET_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_12_006_DRAC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_12_006_DCLD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 8))
                    sf.InformationItems[8] = new InfoItem_12_006_DEDD_An2013(sf.InformationItems[8]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 9))
                    sf.InformationItems[9] = new InfoItem_12_006_DRDE_An2013(sf.InformationItems[9]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 10))
                    sf.InformationItems[10] = new InformationItem(sf.InformationItems[10], new Info_12_006_DTER_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 11))
                    sf.InformationItems[11] = new InformationItem(sf.InformationItems[11], new Info_12_006_DEAT_2013());                
            }
        }
	}
}

/*
 * Checks a tagged field whose subfields are each meant to carry 16 information items of
 * geographical information. The constructor copies a parsed base field, sets its description,
 * mnemonic, mandatory condition and structure, then calls RefineInfoItems, which wraps each
 * present item with a description object chosen by its position. Test refines again and runs the
 * base and count checks. Only when ProperShape holds does it go on to the grouped and chained
 * condition checks and then the per-item tests. Every method picks items by fixed index, so the
 * layout in RefineInfoItems and the index lists in the condition methods must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.InfoItems;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about. Every description class
    /// RefineInfoItems attaches, plus the GCM item subclass, is listed here so a refined field can
    /// be serialized and read back.
    /// </summary>
    [XmlInclude(typeof(Info_11_032_OCV_2013))]
    [XmlInclude(typeof(Info_11_032_SIL_2013))]
    [XmlInclude(typeof(Info_11_032_SCT_2013))]
    [XmlInclude(typeof(Info_11_032_LTD_2013))]
    [XmlInclude(typeof(Info_11_032_LTM_2013))]
    [XmlInclude(typeof(Info_11_032_LTS_2013))]
    [XmlInclude(typeof(Info_11_032_LGD_2013))]
    [XmlInclude(typeof(Info_11_032_LGM_2013))]
    [XmlInclude(typeof(Info_11_032_LGS_2013))]
    [XmlInclude(typeof(Info_11_032_ELE_2013))]
    [XmlInclude(typeof(Info_11_032_GDC_2013))]
    [XmlInclude(typeof(InfoItem_11_032_GCM_2013))]
    [XmlInclude(typeof(Info_11_032_GCE_2013))]
    [XmlInclude(typeof(Info_11_032_GCN_2013))]
    [XmlInclude(typeof(Info_11_032_GRT_2013))]
    [XmlInclude(typeof(Info_11_032_OSI_2013))]
    public class Field_11_032_An2013 : TaggedField
    {
        #region Constructors

		/// <summary>
        /// Default constructor
        /// </summary>
        public Field_11_032_An2013() : base()
        {
        }
		
		/// <summary>
        /// Constructor
        /// </summary>
        public Field_11_032_An2013(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField baseField) : 
                base(baseField)
        {
			// These four properties are set only here, so an instance built with the parameterless
			// constructor keeps whatever the base class gives them.
			ContentDescription = "Vocal Segment Geographical Information";
			Mnemonic = "SGEO";
			CondCode = eCondition.Mandatory;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			// Refining last means the wrapped items are in place as soon as the field is built
			// from its base.
			RefineInfoItems();
        }	
        #endregion

		#region Accessors
        /// <summary>
        /// Determines whether this field object is in conformance with the general
        /// rules for this field as specified in the standard.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                // Holds only for 1 to 600,000 subfields inclusive when each has exactly 16 items.
                // An empty field, or a single subfield with 15 or 17 items, makes it false.
                if (SubFields.Count >= (1) && SubFields.Count <= (600000))
                {
                    // All over an empty list would be true, but the count check above already
                    // rules out zero subfields.
                    if (SubFields.ToList().All(sf => sf.InformationItems.Count == 16)) { return true; }
                }
                return false;
            }
        }

        #endregion

        #region Tester

        /// <summary>
        /// Test all information related to this field for non-conformance to
        /// this field of the standard.
        /// </summary>
        public override void Test()
        {
            // Refines before any check because the parameterless constructor never refines and
            // items may have been replaced since construction.
            RefineInfoItems();
            base.Test();

			//subfield counts
			Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));

			// Expects 16 items per subfield and passes positions 2 through 16, leaving out only
			// position 1.
			SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 16, new List<uint>{2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16});
			// The condition methods below fetch items at indices up to 15 without checking counts.
			// They run only once every subfield is known to hold 16 items, so a misshapen field
			// stops after the count checks.
			if(!ProperShape) { return; }
			
			CoConditionalInfoItems();
			OneWayConditionalInfoItems();
			ConditionalDecimalsLat();
			ConditionalDecimalsLon();

			// Per-item tests run last, on the same refined items the condition checks used.
			TestInfoItems();
        }
		
		#region Condition related methods
		
		/// <summary>
		/// Groups items per subfield for CoConditional: indices 2 with 5, 3 with 6, 4 with 7, and
		/// the triple 10, 11, 12. Read as InformationItems positions, these pair the LTD, LTM and
		/// LTS slots with the LGD, LGM and LGS slots, and group the GCM, GCE and GCN slots.
		/// </summary>
		public void CoConditionalInfoItems()
		{
			// ToList takes a snapshot, so the loop walks a fixed set of subfields.
			foreach (SubField subfield in SubFields.ToList())
			{
				List<InformationItem> infoItems1 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 2),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 5)};
				List<InformationItem> infoItems2 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 3),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 6)};
				List<InformationItem> infoItems3 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 4),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 7)};
				List<InformationItem> infoItems4 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 10),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 11),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 12)};

				InformationItemLevelTester.CoConditional(infoItems1);
				InformationItemLevelTester.CoConditional(infoItems2);
				InformationItemLevelTester.CoConditional(infoItems3);
				InformationItemLevelTester.CoConditional(infoItems4);
			}
		}
		
		/// <summary>
		/// Hands indices 2, 3 and 4 of each subfield, in that order, to xx998ConditionalDMS. In
		/// RefineInfoItems these are the positions given the LTD, LTM and LTS descriptions.
		/// </summary>
		public void ConditionalDecimalsLat()
		{
			foreach (SubField subfield in SubFields.ToList())
			{
				InformationItem infoItem1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 2);
				InformationItem infoItem2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 3);
				InformationItem infoItem3 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 4);
				List<InformationItem> infoItems = new List<InformationItem>{infoItem1, infoItem2, infoItem3};
				
				InformationItemLevelTester.xx998ConditionalDMS(infoItems);
			}
		}

		/// <summary>
		/// Same check as ConditionalDecimalsLat, shifted to indices 5, 6 and 7, which
		/// RefineInfoItems maps to LGD, LGM and LGS.
		/// </summary>
		public void ConditionalDecimalsLon()
		{
			foreach (SubField subfield in SubFields.ToList())
			{
				InformationItem infoItem1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 5);
				InformationItem infoItem2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 6);
				InformationItem infoItem3 = SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 7);
				List<InformationItem> infoItems = new List<InformationItem>{infoItem1, infoItem2, infoItem3};

				InformationItemLevelTester.xx998ConditionalDMS(infoItems);
			}
		}
		
		/// <summary>
		/// Pairs run 4 then 3, and 3 then 2, so indices 4 down to 2 form a chain in which each item
		/// is paired with the one before it. Indices 7 down to 5 form the same chain, and 15 is
		/// paired with 14 (the OCV and OSI slots in RefineInfoItems).
		/// </summary>
		public void OneWayConditionalInfoItems()
		{
			foreach (SubField subfield in SubFields.ToList())
			{
				List<InformationItem> infoItems1 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 4),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 3)};
				List<InformationItem> infoItems2 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 3),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 2)};
				List<InformationItem> infoItems3 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 7),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 6)};
				List<InformationItem> infoItems4 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 6),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 5)};
				List<InformationItem> infoItems6 = new List<InformationItem>{SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 15),
														   					  SubFieldUtilities.GetInformationItemAt<InformationItem>(subfield, 14)};

				InformationItemLevelTester.ConditionalByFirst(infoItems1);
				InformationItemLevelTester.ConditionalByFirst(infoItems2);
				InformationItemLevelTester.ConditionalByFirst(infoItems3);
				InformationItemLevelTester.ConditionalByFirst(infoItems4);
				// Indices 0, 1, 8, 9 and 13 appear in none of the condition methods, so within
				// this class they are checked only by the count and per-item tests.
				InformationItemLevelTester.ConditionalByFirst(infoItems6);
			}
		}
		#endregion
		#endregion
		 
		#region Helper Methods

        /// <summary>
        /// Refine infos to an info object with its known GetOptions.
        /// Need this function to further drill down and
        /// determine if the information items are correct.
        /// </summary>
        void RefineInfoItems()
        {
            // infoIndex steps through 0 to 15 in order, and the description attached at each step
            // fixes what that position is taken to hold.
            int infoIndex;
            foreach (SubField subField in SubFields.ToList())
            {
				// Reset for each subfield, so mapping always starts from that subfield's first
				// item.
				infoIndex = 0;
                // Nothing in a subfield is wrapped unless the item at index 0 is present. A
                // subfield missing it keeps all its raw items, including those at later indices.
                if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
                {	
					// Replaces the item in place with a new InformationItem built from it and a
					// description, so the list keeps its length and order.
					subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_SIL_2013());

					infoIndex++;
					// Later positions are independent: a missing item leaves its slot untouched,
					// but the index still advances. So, for example, index 5 is the LGD slot
					// whatever gaps come before it.
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_SCT_2013());
					}
	
					//Latitude related
					infoIndex++;
					// Indices 2 to 4 are the slots ConditionalDecimalsLat and both pairing methods
					// read by number, so moving one here breaks those checks.
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LTD_2013());
					}
	
					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LTM_2013());
					}
					
					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LTS_2013());
					}

					//Longitude related
					infoIndex++;
					// Indices 5 to 7 mirror the previous three for ConditionalDecimalsLon and the
					// pairing methods.
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LGD_2013());
					}

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LGM_2013());
					}	

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_LGS_2013());
					}		

					//Info items below
					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						// Indices 8 and 9 are wrapped here but take part in no condition check.
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_ELE_2013());
					}	
					
					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_GDC_2013());
					}					

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						// Index 10 is the only position wrapped in its own item subclass rather
						// than in InformationItem with a description object.
						subField.InformationItems[infoIndex] = new InfoItem_11_032_GCM_2013(subField.InformationItems[infoIndex]);
					}

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						// Indices 11 and 12 join index 10 in the CoConditional triple.
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_GCE_2013());
					}

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_GCN_2013());
					}	

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_GRT_2013());
					}

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						// Index 14 is the item that index 15 is paired with in
						// OneWayConditionalInfoItems.
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_OSI_2013());
					}

					infoIndex++;
					if (SubFieldUtilities.InfoItemTagPresent(subField, infoIndex))
					{
						// Index 15 is the last position mapped. Items beyond it, in a subfield
						// with more than 16, stay unwrapped and make ProperShape false.
						subField.InformationItems[infoIndex] = new InformationItem(subField.InformationItems[infoIndex], new Info_11_032_OCV_2013());
					}
                }
            }
        }
		#endregion
    }
}

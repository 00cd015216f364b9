/*
 * Checks a character-encoding field whose single subfield should hold three information items,
 * which the inline comments call CSI, CSN and CSV. The copy constructor sets the field's
 * description, mnemonic, optional condition and structure. It then calls RefineInfoItems, which
 * replaces each present item with a copy bound to its item description. Test wraps the items
 * again, records the base results and an item-count result, and stops if ProperShape is false.
 * Otherwise it checks the CSI code, adds a result comparing CSN with CSI, and runs the per-item
 * tests. The CSN comparison is added through a virtual method, so a subclass can rename that
 * result without repeating the checks.
 */
#region Namespaces

using System.Xml.Serialization;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

#endregion Namespaces

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    /// <summary>
    /// These attributes tell XmlSerializer about the three description types that items of this
    /// field can carry, so it can write and read them.
    /// </summary>
    [XmlInclude(typeof(Info_01_015_CSI_2011))]
    [XmlInclude(typeof(Info_01_015_CSN_2011))]
    [XmlInclude(typeof(Info_01_015_CSV_2011))]
   public class Field_01_015_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor sets nothing; XmlSerializer needs it to create the object
        /// before it fills in the properties.
        /// </summary>
        public Field_01_015_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field, and the lines below then stamp the Type-1
        /// field 15 metadata onto that copy.
        /// </summary>
        public Field_01_015_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Character Encoding";
            Mnemonic = "DCS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // The shape is proper only with exactly one subfield holding exactly three items;
                // for example, one subfield with two items gives false, and Test then skips the
                // value checks.
                if (SubFields.Count != 1)
                    return false;

                int nIiCount = SubFields[0].InformationItems.Count;
                return nIiCount == 3;
            }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            // The items are wrapped again here, so items that are present when the test runs carry
            // their descriptions, not only those present at construction.
            RefineInfoItems();
            base.Test();
            List<uint> requiredInfoItems = new List<uint> { 3 };  // CSI, CSN, and CSV
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, requiredInfoItems, 0);

            // The value checks below index items 0 and 1 directly, so they run only once the shape
            // is known to be proper.
            if (!ProperShape)
                return;

            // Casting through object compiles whatever the declared element type is; at run time
            // it succeeds only if the item is the tagged InformationItem that RefineInfoItems
            // creates.
            CsiValue((InformationItem)(object)SubFields[0].InformationItems[0]);
            AddConditionalCsiCsn();
            TestInfoItems();
        }

        /// <summary>
        /// Returns one Result instead of adding it, so callers choose the test name. A missing CSI
        /// or CSN gives a Message result, and a CSI that is not an integer gives an Error. Codes 0
        /// to 4 must match their name exactly and with the same case. For example, CSI 3 with CSN
        /// "utf-8" fails Equals against "UTF-8", so the result is an Error.
        /// </summary>
        public Result ConditionalCsiCsn(string testNameStr)
        {
            string testName = testNameStr;
            InformationItem ii0 = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 0);
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii0))
                return new Result(eLevel.L1, testName, eResult.Message, "Cannot Test (Missing CSI)");

            uint csiVal;
            if (ii0.GetValueUint(out csiVal, false) == false)
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("CSI Value Present ({0}) Is Not A Positive Integer.", ii0.GetValueString(false)));

            InformationItem ii1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 1);
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii1))
                return new Result(eLevel.L1, testName, eResult.Message, "Cannot Test (Missing CSN)");

            string csnVal = ii1.GetValueString(false);

            // Starts as true so that codes above 4, which have no expected name, give an Ok
            // result.
            bool bConditional = true;

            switch (csiVal)
            {
                case 0:
                    bConditional = csnVal.Equals("ASCII");
                    break;
                case 1:
                    bConditional = csnVal.Equals("8-bit ASCII");
                    break;
                case 2:
                    bConditional = csnVal.Equals("UTF-16");
                    break;
                case 3:
                    bConditional = csnVal.Equals("UTF-8");
                    break;
                case 4:
                    bConditional = csnVal.Equals("UTF-32");
                    break;
                default: // User Defined or Reserved
                    break;
            }

            // For CSI values above 4 the message says no comparison was possible, while the result
            // level stays Ok because bConditional was never cleared.
            string resultMessage = csiVal > 4 ? $"1.015-CSI Value({csiVal}) Is User-defined or Reserved, So No Testing Can Be Performed." : $"1.015-CSN Value ({csnVal}) {(bConditional ? "Corresponds" : "Does Not Correspond")} To 1.015-CSI Value ({csiVal}) in Table 4.";
            eResult res = bConditional ? eResult.Ok : eResult.Error; 
            Result result = new Result(eLevel.L1, testName, res, resultMessage);
            return result;
        }

        /// <summary>
        /// Results are recorded on the field itself, while CsiValue records its results on the CSI
        /// item.
        /// </summary>
        protected virtual void AddConditionalCsiCsn()
        {
            Results.Add(ConditionalCsiCsn("1.015-CSN-Dependent"));
        }

        /// <summary>
        /// Sorts the CSI value into one of three results. A non-integer gives an Error, and 1 gives
        /// a legacy Warning without the membership test. Any other value is tested for membership
        /// in "0", "2", "3", "4" plus the strings built from the 128–999 range. For example, 7 is
        /// in neither part, while 3 is accepted.
        /// </summary>
        private void CsiValue(InformationItem ii)
        {
            if (ii == null)
                return;

            string testName = ii.TestNameFormat("Value");
            uint uVal;
            if (ii.GetValueUint(out uVal, false) == false)
                ii.Results.Add(new Result(eLevel.L1, testName, eResult.Error, "Value present (" + ii.GetValueString(false) + ") is not a positive integer."));
            else if (uVal == 1)
                ii.Results.Add(new Result(eLevel.L1, testName, eResult.Warning, "1 is a Legacy Value"));
            else
            {
                List<string> c15Restricted = new List<string>
                {
                    "0", // ASCII
                    "2", // UTF-16
                    "3", // UTF-8
                    "4"  // UTF-32
                };
                c15Restricted.AddRange(ListUtilities.GetStringListFromRange((uint) 128, (uint)999));

                MemberOf vtC15List = new MemberOf(c15Restricted, false);
                // This description instance is created only to supply the record type, field
                // number and mnemonic that label the conditional test.
                Info_01_015_CSI_2011 f15Info = new Info_01_015_CSI_2011();
                CondValueTest cc15Test = new CondValueTest(vtC15List, ii, f15Info.RecordType, f15Info.FieldNumber, f15Info.Mnemonic, false);
                ii.Results.Add(ConditionalTests.TestConditional(testName, cc15Test));
            }
        }

        /// <summary>
        /// Item positions are fixed: index 0 gets the CSI description, 1 the CSN description and 2
        /// the CSV description. Only items whose tag is present are replaced, and always in the
        /// first subfield.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField sf0 = SubFields[0];
            if(SubFieldUtilities.InfoItemTagPresent(sf0,  0))
                sf0.InformationItems[0] = new InformationItem(sf0.InformationItems[0], new Info_01_015_CSI_2011());

            if (SubFieldUtilities.InfoItemTagPresent(sf0, 1))
                sf0.InformationItems[1] = new InformationItem(sf0.InformationItems[1],new Info_01_015_CSN_2011());

            // This field-level overload addresses subfield 0, item 2, which is the same item as
            // the sf0 checks above.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, 2))
                sf0.InformationItems[2] = new InformationItem(sf0.InformationItems[2], new Info_01_015_CSV_2011());
        }

        #endregion Methods
    }
}

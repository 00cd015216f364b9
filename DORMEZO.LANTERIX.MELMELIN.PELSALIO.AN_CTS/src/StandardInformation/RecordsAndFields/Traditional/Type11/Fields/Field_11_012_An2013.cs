/*
 * Builds and checks the Physical Media Object field of a Type-11 record, whose first subfield
 * holds up to seven tagged information items. The copy constructor sets the field's identity and
 * then calls RefineInfoItems, which binds each present item to its own description class by
 * position: MTD, RSP, RSU, EQD, TRC, STK, COM. Test first records an item-count result and stops
 * if the field is not properly shaped. Otherwise it runs the per-item tests and then two
 * cross-item checks: one pairing RSP with RSU, and one comparing the '|' separated STK track list
 * against the TRC number.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer recognise the seven item description types that
    /// RefineInfoItems attaches, so a field holding them can be serialized.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_TRC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_MTD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_RSU_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_EQD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_RSP_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_012_STK_2013))]
    public class Field_11_012_An2013 : TaggedField
    {
        //################################# CONSTRUCTORS ##################################
        #region CONSTRUCTORS

        public Field_11_012_An2013()
            : base()
        { }

        /// <summary>
        /// Used when an already parsed generic tagged field is promoted to this specific field. The
        /// parameterless constructor above leaves the items generic and serves XmlSerializer, which
        /// needs a public parameterless constructor.
        /// </summary>
        public Field_11_012_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Physical Media Object";
            Mnemonic = "PMO";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the base constructor because it reads SubFields[0]. The copied field
            // therefore needs at least one subfield, or the indexer throws.
            RefineInfoItems();
        }

        #endregion
        //################################# PROPERTIES ####################################
        #region PROPERTIES

        public override bool ProperShape
        {
            // Delegates the shape check to the shared tester with seven as the item count. Test
            // uses the result as a gate before running any position-based checks.
            get { return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 7u); }
        }

        #endregion
        //################################ METHODS ########################################

        #region METHODS

        public override void Test()
        {
            base.Test();
            // Added before the shape gate, so the count result is recorded even when every later
            // check is skipped.
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 7u, new List<uint>(){2, 3, 4, 5, 6, 7}));

            // The checks below read items by fixed position, so they are skipped for a malformed
            // field.
            if (!ProperShape)
            { return; }

            TestInfoItems();
            AddTest_RSU_Conditional();
            AddTest_STK_Value_Dependent();

        }

        //##################################################################################################
        //RSU/RSP
        protected virtual void AddTest_RSU_Conditional()
        {
            Info_11_012_RSP_2013 ifd1 = new Info_11_012_RSP_2013();
            Info_11_012_RSU_2013 ifd2 = new Info_11_012_RSU_2013();
            // Hands RSP as the first description and RSU as the second to the shared
            // present-then-present check. Swapping them reverses the direction of the rule.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, ifd1, ifd2);
        }

        //##################################################################################################
        //STK
        protected virtual void AddTest_STK_Value_Dependent()
        {
            // Position 5 is the STK item and position 4 is the TRC item, matching the slots that
            // RefineInfoItems fills.
            InformationItem iiToTest = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5);
            InformationItem infoIii = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 4);
            // With no STK item, no value-dependent result is recorded at all, not even Ok.
            if (iiToTest == null)
            { return; }

            Info_11_012_STK_2013 ifdSTK = new Info_11_012_STK_2013();
            Info_11_012_TRC_2013 ifdTRC = new Info_11_012_TRC_2013();

            string tn = iiToTest.TestNameFormat("Value-Dependent");
            // The message starts with the rule text and is extended by whichever branch runs, so
            // each result carries the rule plus its findings.
            StringBuilder resultMsgPrefix = new StringBuilder(string.Format("The number of '|' delimited values in {0} must be less than or equal to the value of {1}, and each of the delimited values must be a valid track number, also less than or equal to the value of {1}.", ifdSTK.TestTitle(), ifdTRC.TestTitle()));
            // Splits the raw STK string on '|'. For example, "1|2|4" gives three values.
            List<string> values = CsvFormat.GetListFromString(iiToTest.GetValueString(), '|');

            uint lastTrackValue;
            // A TRC item that is missing, empty, or does not parse as an unsigned integer yields
            // an Ok result, because there is no limit to check against.
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoIii) || !infoIii.GetValueUint(out lastTrackValue))
            {
                resultMsgPrefix.Append(string.Format(" {0} was not present or does not contain a valid value, so there is no requirement.", ifdTRC.TestTitle()));
                iiToTest.Results.Add(new Result(eLevel.L1, tn, eResult.Ok, resultMsgPrefix.ToString()));
            }
            else
            {
                #region boolean logic and messages

                // Builds a comparison against the TRC value written with the invariant culture, so
                // the number has no culture-specific separators.
                ValueTest gt = new GreaterThan(lastTrackValue.ToString(CultureInfo.InvariantCulture), false);
                // Collects as invalid every STK value for which the GreaterThan test against TRC
                // reports Ok.
                List<string> invalidValues = values.Where(val => gt.ValidValue("", val.ToString(CultureInfo.InvariantCulture), eValueType.Integer, "value").Results == eResult.Ok).ToList();
                // The invalid list is joined into text only for the message below.
                string invalidValuesString = CsvFormat.GetCsvFromList(invalidValues, true);

                // This compares the count of delimited values with the TRC number, not the values
                // themselves. For example, TRC 3 with STK "1|2|3|3" gives four values, so the
                // count part fails.
                bool testPassed = values.Count <= lastTrackValue;
                bool valuesAllValid = invalidValues.Count == 0;
                resultMsgPrefix.Append(string.Format(" Results: {0} '|' delimited {1} present in {2}, and {3} value equals {4}.", values.Count, values.Count == 1 ? "value is" : "values are", ifdSTK.TestTitle(), ifdTRC.TestTitle(), lastTrackValue));
                resultMsgPrefix.Append(valuesAllValid ? string.Format(" All {0} '|' delimited values are valid and less than {1} value {2}.", ifdSTK.TestTitle(), ifdTRC.TestTitle(), lastTrackValue) : string.Format(" The following {0} '|' delimited values are not valid: [{1}].", ifdSTK.TestTitle(), invalidValuesString));
                // The item passes only when both the count check and the per-value check succeed.
                // Either failure yields an Error at level L1.
                iiToTest.Results.Add(new Result(eLevel.L1, tn, testPassed && valuesAllValid ? eResult.Ok : eResult.Error, resultMsgPrefix.ToString()));

                #endregion
            }
        }


        //##################################################################################################

        protected virtual void RefineInfoItems()
        {
            //11.012 Physical Media Object
            //For the Physical Media Object (PMO) field, several existing tagged fields are being reused (MTD, RSP, RSU, EQD, TRC, STK) and a new COM field defined.
            SubField sf = this.SubFields[0];
            // Each slot is replaced only when a tag is present at that index, and absent slots
            // keep their existing item. The positions are fixed, and the STK test above depends on
            // TRC staying at index 4 and STK at index 5.
            if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
            {//MTD - Media type and media material.
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_11_012_MTD_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
            {//RSP - Response date/time.
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_11_012_RSP_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
            {//RSU - Responding agency.
                sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_11_012_RSU_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
            {//EQD - Equipment date/time.
                sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_11_012_EQD_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
            {//TRC - Last track number written/erased.
                sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_11_012_TRC_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
            {//STK - Track numbers.
                sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_11_012_STK_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
            {//COM - User-defined comments.
                sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_11_012_COM_2013());
            }
        }


        #endregion
    }
}

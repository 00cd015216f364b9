/*
 * Runs transaction-wide conformance checks over a TraditionalTransaction and records each outcome
 * as a Result. A result goes either into the transaction's own Results list or into the Results of
 * the field or information item concerned. AddAdditionalTests is the entry point: it calls the
 * checks in a fixed order and finishes with the overridable VersionSpecificTests. The class holds
 * no fields, so the checks share only the transaction they are given and re-read tradTx.Records
 * each time. Several checks cross-reference values: fields 995 and 997 against Type-21 and Type-20
 * fields 021 and 016, and each Type-98 IID value against the entity it names, which
 * TestEntityPresentInTransaction looks up. The XmlInclude attributes make the listed record types
 * known to XmlSerializer when this class is serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional; 
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using ValueTaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11
{
    /*
     * Class name: Traditional TransactionTester 2011 Version
     * Description: Additional transaction-level tests for the Traditional Transaction
     */ 
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Type15))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Type21))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Type98))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99.Type99))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Deprecated))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.FutureRecord))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Invalid))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.ReservedRecord))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Undefined))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Unknown))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Unsupported))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.UnsupportedBinary))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02.Type02))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04.Type04))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07.Type07))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08.Type08))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Type09))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Type10))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Type11))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Type12))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Type13))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Type01))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Type15))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Type16))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Type17))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Type18))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Type19))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Type20))]
    public class TraditionalTransactionTester2011
    {
        #region No Reserved Character Types

        // Flags tagged fields whose characters fall in reserved character types, testing at the
        // level the field's structure sets. A single-information-item field is tested whole, each
        // subfield is tested for repeating values, and each information item is tested for the two
        // information-item structures. Fields of any other structure are not inspected. All
        // offenders are collected first, so the transaction gets one combined L1 result with a
        // single message.
        private void NoReservedCharacters(TraditionalTransaction tradTx)
        {
            // Nulls are dropped so the Structure and Mnemonic reads below cannot fail. Fields with
            // mnemonic DATA or number 999 are left out of this check entirely.
            var taggedFields = tradTx.GetAllTaggedFields().Where(field => field != null && !field.Mnemonic.Equals("DATA") && field.FieldNumber != 999).ToList();

            // The three lists are kept apart because each is reported with its own label and
            // format in the message.
            var variableFieldsWithReservedChars = new List<TaggedField> { };
            var subFieldsWithReservedChars = new List<SubField> { };
            var informationItemsWithReservedChars = new List<AN_CTS.Classes.Traditional.Tagged.InformationItem> { };

            foreach (var field in taggedFields.ToList())
            {
                if (field.Structure == eFieldStructure.SingleInformationItem)
                {
                    // Only an Error outcome counts; any other result from the field-level tester
                    // leaves the field out of the report.
                    var result = FieldLevelTester.CharTypeNotReserved(field).Results;
                    if (result == eResult.Error) variableFieldsWithReservedChars.Add(field);
                }
                else if (field.Structure == eFieldStructure.SubFieldsRepeatingValues)
                {
                    foreach (SubField subfield in field.SubFields)
                    {
                        // Each offending subfield is added separately, so one field with two bad
                        // subfields appears twice in the message.
                        var result = SubFieldLevelTester.CharTypeNotReserved(subfield).Results;
                        if (result == eResult.Error) subFieldsWithReservedChars.Add(subfield);
                    }
                }
                else if (field.Structure == eFieldStructure.MutipleInformationItems || field.Structure == eFieldStructure.SubFieldsRepeatingSetsOfInformationItems)
                {
                    foreach (var subfield in field.SubFields)
                    {
                        // The tester returns the offending information items of the subfield,
                        // which are appended as a batch; an empty return adds nothing.
                        informationItemsWithReservedChars.AddRange(InformationItemLevelTester.CharTypeNotReservedAllInfoItems(subfield, "Reserved Character Types"));
                    }
                }
            }

            var varFieldReservedCount = variableFieldsWithReservedChars.Count;
            var subFieldReservedCount = subFieldsWithReservedChars.Count;
            var informationItemReservedCount = informationItemsWithReservedChars.Count;

            // The message starts empty and each non-empty category appends its own section.
            var variableFieldsStr = string.Empty;
            var message = string.Empty;

            // A section is built only when its category has entries, so an empty category adds no
            // text at all.
            if (varFieldReservedCount > 0)
            {
                variableFieldsStr = @"Fields: (";
                // Aggregate appends "Title, " per field, so titles A and B give "Fields: (A, B, ".
                // Remove at the last comma cuts the trailing ", ", and the format below closes it
                // as "Fields: (A, B). ".
                variableFieldsStr = variableFieldsWithReservedChars.Aggregate(variableFieldsStr,
                                                                              (current, uValid) =>
                                                                              current + uValid.Title + ", ");

                //Remove the last comma in the string
                variableFieldsStr = variableFieldsStr.Remove(variableFieldsStr.LastIndexOf(','));
                message = string.Format("{0}). ", variableFieldsStr);
            }
            var subfieldsMsg = string.Empty;
            if (subFieldReservedCount > 0)
            {
                subfieldsMsg = @"Subfields in the following fields: (";
                // Each subfield is named by its parent record type and zero-padded field number,
                // so record 2 field 33 reads "2.033".
                subfieldsMsg = subFieldsWithReservedChars.Aggregate(subfieldsMsg,
                                                                    (current, uValid) =>
                                                                    current + string.Format(@"{0}.{1:000}, ", uValid.ParentRecordType, uValid.ParentFieldNumber));

                //Remove the last comma in the string
                subfieldsMsg = subfieldsMsg.Remove(subfieldsMsg.LastIndexOf(','));
                message += string.Format("{0}). ", subfieldsMsg);
            }
            var infoItemsMsg = string.Empty;
            if (informationItemReservedCount > 0)
            {
                infoItemsMsg = @"Information Items: (";
                // Information items add their own title after the path, for example "2.033:
                // Title", since several items in one field can fail.
                infoItemsMsg = informationItemsWithReservedChars.Aggregate(infoItemsMsg,
                                                                           (current, uValid) => current + string.Format(@"{0}.{1:000}: {2}, ", uValid.ParentRecordType, uValid.ParentFieldNumber, uValid.Title));

                //Remove the last comma in the string
                infoItemsMsg = infoItemsMsg.Remove(infoItemsMsg.LastIndexOf(','));
                message += string.Format("{0}). ", infoItemsMsg);
            }
            // The lead-in is attached only when at least one section was written, so a transaction
            // with no offenders gets an empty message.
            message = message.Length == 0 ? string.Empty : @"Reserved characters found in... " + message;

            var totalCountInvalidCharFound = varFieldReservedCount + subFieldReservedCount + informationItemReservedCount;
            // The result is Ok only when all three counts are zero; a single offender anywhere
            // makes the whole transaction check an Error.
            var result2 = totalCountInvalidCharFound == 0 ? eResult.Ok : eResult.Error;

            tradTx.Results.Add(new Classes.Result(eLevel.L1, "Transaction-Reserved Character Types", result2, message));
        }
        #endregion


        // Results of checks that return a Result are appended to tradTx.Results in call order. The
        // other checks write results straight onto the fields or information items they examine.
        // The version-specific checks run last.
        public void AddAdditionalTests(TraditionalTransaction tradTx)
        {
            SubFieldCountMultipleInfoItems(tradTx);
            InfoItemCountSubfieldRepeatingValues(tradTx);

            // One IdcTests instance, built over the record list, serves the three IDC checks that
            // follow.
            IdcTests idcTests = new IdcTests(tradTx.Records);

            tradTx.Results.Add(idcTests.SequentialIdcValues());
            tradTx.Results.Add(idcTests.MatchingIdcHaveComparableBiometricTypes());
            tradTx.Results.Add(idcTests.SameIdcImgDimEqual(tradTx.RecInfo));

            tradTx.Results.Add(NoType3(tradTx));
            tradTx.Results.Add(NoType5(tradTx));
            tradTx.Results.Add(NoType6(tradTx));

            tradTx.Results.Add(Fld995ACNMatches21_021(tradTx));
            tradTx.Results.Add(Fld995ASPMatches21_016(tradTx));
            // The ACN sequence check runs after both field-995 matching checks, as the SRN
            // sequence check follows the field-997 checks; each gathers its own values from the
            // records.
            AddSequentialAcnValues(tradTx);
            tradTx.Results.Add(Fld997SRNMatches20_021(tradTx));
            tradTx.Results.Add(Fld997RSPMatches20_016(tradTx));
            AddSequentialSrnValues(tradTx);

            tradTx.Results.Add(Type10SameT10DiffIdc(tradTx));
            ConditionalIsr4_005(tradTx);
            Conditional10_023(tradTx);
            Conditional10_039(tradTx);

            AddTests_98_900_IID(tradTx);
            VersionSpecificTests(tradTx);
        }

        // Hook for checks that depend on the standard version. This base form runs the
        // reserved-character check and the Type-4 resolution check with scanUpperWarning left
        // false, so the Warning downgrade for 1.011 never applies here.
        protected virtual void VersionSpecificTests(TraditionalTransaction tradTx)
        {
            NoReservedCharacters(tradTx);
            AddTest_Type4Resolutions(tradTx);
        }

        /// <summary>
        /// Returns a Result value indicating whether an entity 
        /// exists within a transaction according to the values passed in. 
        /// This Test is well suited to tests that check for existence purely according to record type, field number, subfield repeat number, and information item mnemonic. Null values passed in for parameters will not throw an error.
        /// Examples:  TestEntityPresentInTransaction(tradTx, "Check 2.033-PPD", 2, 33, 1, "PPD");
        ///            TestEntityPresentInTransaction(tradTx, "Check 17.001", 17, 1);
        /// </summary>
        /// <param name="tradTx">The traditional transaction in which the existence is being checked.</param>
        /// <param name="testName">The name of the test</param>
        /// <param name="recNum">The record type</param>
        /// <param name="fldNum">The field number</param>
        /// <param name="sfRepeatNum">The subfield repeat number. This is not part of the Entity Path.</param>
        /// <param name="iiMnem">The information item mnemonic.</param>
        /// <param name="idcVal">[Optional] IDC Value to check for in records.</param>
        /// <returns>A Result to be inserted into a transaction</returns>
        public Classes.Result TestEntityPresentInTransaction(TraditionalTransaction tradTx, string testName,
            uint recNum, uint fldNum, uint? sfRepeatNum = null, string iiMnem = null, uint? idcVal = null)
        {
            // When idcVal is given, the search is narrowed to the records IdcTests returns for
            // that IDC; otherwise every record in the transaction is searched.
            var idcTests = new IdcTests(tradTx.Records);
            var recordsToCheck = !idcVal.HasValue ? tradTx.Records : idcTests.GetIdcRecords(idcVal.Value);

            // Builds the readable path used in messages. recNum 2, fldNum 33, iiMnem "PPD" and
            // sfRepeatNum 1 give "2.033-PPD in Subfield 1". recNum 17 and fldNum 1 alone give
            // "17.001".
            var entityPath = string.Format("{0}.{1:000}{2}{3}", recNum, fldNum, string.IsNullOrEmpty(iiMnem) ? string.Empty : "-" + iiMnem, !sfRepeatNum.HasValue ? string.Empty : string.Format(" in Subfield {0}", sfRepeatNum));
            var txOrIdc = !idcVal.HasValue ? "the Transaction" : string.Format("a Record with IDC value {0}", idcVal);

            var testMessage = new System.Text.StringBuilder(string.Format("Is the following entity ({0}) present in {1}? ", entityPath, txOrIdc));
            // Records and their fields are scanned in order, and the method returns on the first
            // match, so nothing after a match is examined.
            foreach (var rec in recordsToCheck.ToList())
            {
                var fields = rec.GetAllFieldsByNumber<TraditionalField>(fldNum);
                foreach (TraditionalField field in fields.ToList())
                {
                    if (!sfRepeatNum.HasValue)
                    {
                        //Only at Field Level/Number
                        if (iiMnem == null)
                        {
                            // With neither a subfield number nor a mnemonic, the first record
                            // holding the field decides the outcome. The count reported is the
                            // number of such fields in that record, not in the whole transaction.
                            testMessage.Append(string.Format("{0} occurs {1} {2} in the {3}.", entityPath, fields.Count, fields.Count == 1 ? "time" : "times", txOrIdc));
                            var result = fields.Count > 0 ? eResult.Ok : eResult.Error;
                            return new Classes.Result(eLevel.L2, testName, result, testMessage.ToString());
                        }
                        
                        //The subfield repeat number was not set, so check for the info item mnemonic in this field
                        var sfTest = new CondInfoItemsPresent(field, iiMnem);
                        // A field lacking the mnemonic does not end the search; the loop moves on
                        // to the next field and then the next record.
                        if (sfTest.Status)
                        {
                            testMessage.Append(sfTest.ListResults[0]);
                            return new Classes.Result(eLevel.L2, testName, eResult.Ok, testMessage.ToString());
                        }
                    }
                    else //Has a SubFieldRepeatNumber Value
                    {
                        // sfRepeatNum is one-based, so repeat 1 reads the subfield at index 0.
                        var subField2Check = field.GetSubFieldAt((int)(sfRepeatNum.Value - 1));
                        
                        if (iiMnem == null) //the info item mnemonic equals null, so all we care about is the subfield repeat number in this case
                        {
                            // With no mnemonic, the entity exists as soon as the requested
                            // subfield repeat exists in any matching field.
                            if (subField2Check != null)
                            {
                                return new Classes.Result(eLevel.L2, testName, eResult.Ok, testMessage.ToString());
                            }
                            continue;
                        }
                        //Parameter option that Type-2 Field 033 can be used for
                        var test = new CondInfoItemsPresent(subField2Check, iiMnem);
                        // As at field level, a failure here only continues the search. The first
                        // subfield holding the mnemonic yields Ok, with the presence test's first
                        // message appended.
                        if (test.Status)
                        {
                            testMessage.Append(test.ListResults[0]);
                            return new Classes.Result(eLevel.L2, testName, eResult.Ok, testMessage.ToString());
                        }
                    }
                }
            }
            // Reached only after every field in every searched record failed to match, including
            // when no record holds the field at all.
            return new Classes.Result(eLevel.L2, testName, eResult.Error, testMessage.ToString());
        }

        /// <summary>
        /// Tests Record Type 98's 2nd subfield's 3rd infoitem IID value for a better format than what is provided in the 2007 standard
        /// </summary>
        /// <param name="tradTx">The traditional transaction to test</param>
        public void AddTests_98_900_IID(TraditionalTransaction tradTx)
        {
            // This test will check any Type-98 Record 2.900's 3rd infoitem for a proper format
            var iidFV = new Info_98_900_IID_2011();

            // Every Type-98 record is inspected, but only the first occurrence of the IID field in
            // each; records without the field are skipped.
            var rec98S = tradTx.GetAllRecordsOfType(98);
            foreach (var rec98 in rec98S.ToList())
            {
                var type98TestField = rec98.GetFirstOccurrenceByNumber<TraditionalField>(iidFV.FieldNumber);

                if (null == type98TestField)
                    continue;

                // Each subfield is checked on its own and gets its own results on its third
                // information item, so one record can carry several sets of results.
                foreach (var ss in type98TestField.SubFields)
                {
                    // pull the 3rd info item's value for testing
                    var iiIID = ss.GetInformationItemAt(2);

                    if (iiIID == null)
                        continue;

                    // get the info item value
                    var strIIvalKey = iiIID.TestNameFormat("Value");
                    // All format checks below work on this raw string value of the item.
                    var iiIIDValue = iiIID.GetValueString();

                    // The value must split into exactly four comma-separated parts: IDC,
                    // record.field, subfield repeat and mnemonic. "1,2.033,1,PPD" splits into "1",
                    // "2.033", "1" and "PPD". "1,2.033,1" has three parts and fails.
                    var arrInfoItemEntries = iiIIDValue.Split(',');

                    var sbMessage = new System.Text.StringBuilder("Is the value present a series of four values separated by commas in the form (IDC,Field Number,Subfield Repeat Number, Information Item Mnemonic)? NA values are allowed for the third and fourth values and preceding negative values are allowed for all values except IDC. ");

                    // A wrong part count records the Error and skips every later check for this
                    // subfield, because the positional parts below would not line up.
                    if (arrInfoItemEntries.Count() != 4) // needs to be 4
                    {
                        sbMessage.Append(string.Format("The value contains {0} comma-separated values, but 4 are expected. ", arrInfoItemEntries.Count()));
                        iiIID.Results.Add(new Classes.Result(eLevel.L1, strIIvalKey, eResult.Error, sbMessage.ToString()));
                        continue;
                    }

                    // Set the Result Flag to PASS
                    var resultFlgIdcFldNumSfRepeatNumInfoItemMnem = eResult.Ok;

                    // Test the value of the IDC
                    const string nonNegatives = "^([0-9]|[1-9][0-9])$"; // this means a value of 0-99

                    // IDC Value
                    if (!System.Text.RegularExpressions.Regex.IsMatch(arrInfoItemEntries[0], nonNegatives))
                    {
                        sbMessage.Append(string.Format("The IDC value ({0}) is not a valid non-negative integer from 0-99. ", arrInfoItemEntries[0]));
                        resultFlgIdcFldNumSfRepeatNumInfoItemMnem = eResult.Error;
                    }

                    // Test the Form Recor Type.Field Number
                    string[] fldNumForm = arrInfoItemEntries[1].Split('.');
                    var isPrecedingNegativeInFld = fldNumForm[0].Length > 0 && fldNumForm[0][0] == '-';
                    string fldNum2Chk = (fldNumForm.Count() == 2) ? ((isPrecedingNegativeInFld && fldNumForm.Length > 1) ? fldNumForm[0].Substring(1) : fldNumForm[0]) : null;

                    // Check to see if we are dealing with an Information Item
                    string strInfoItemVal = (fldNumForm.Count() == 2) ? fldNumForm[1] : null;

                    // Entries for the first two values 
                    const string nonNegativesFldNumVal = "^([1-9]|[1-9][0-9])$"; // this means a value of 1-99
                    // This pattern takes any run of digits, so a zero-padded field such as "033"
                    // passes.
                    const string nonNegativesStr = "^[0-9]*$"; // this means a value of 0-Anything
                    bool fld2ChkOk = null != fldNum2Chk && System.Text.RegularExpressions.Regex.IsMatch(fldNum2Chk, nonNegativesFldNumVal);
                    bool infoItemValOk = null != strInfoItemVal && System.Text.RegularExpressions.Regex.IsMatch(strInfoItemVal, nonNegativesStr);

                    // Three conditions are reported as one failure: a wrong number of
                    // '.'-separated pieces, a record type outside 1 to 99, or a non-digit field
                    // part.
                    if (fldNumForm.Count() != 2 || !fld2ChkOk || !infoItemValOk)
                    {
                        sbMessage.Append(string.Format("The Field Number value ({0}) is not of the expected format of Record Type and Field Number separated by a period, with an optional preceding negative sign. ", arrInfoItemEntries[1]));
                        resultFlgIdcFldNumSfRepeatNumInfoItemMnem = eResult.Error;
                    }

                    // Now check the Subfield Repeat Number and Information Item Mnemonic are Na or numeric
                    bool subFldCntCondOk = new ValueTests.Equals("NA", false).ValidValue(string.Empty, arrInfoItemEntries[2], eValueType.String, "value").Results == eResult.Ok;
                    var isPrecedingNegativeInSubFldCnt = arrInfoItemEntries[2].Length > 0 && arrInfoItemEntries[2][0] == '-';
                    string strSubFldCntNaorNum = (isPrecedingNegativeInSubFldCnt && arrInfoItemEntries[2].Length > 1) ? arrInfoItemEntries[2].Substring(1) : arrInfoItemEntries[2];
                    bool subFldCntCondNums = new ValueTests.GreaterThan("0", true).ValidValue(string.Empty, strSubFldCntNaorNum, eValueType.Decimal, "value").Results == eResult.Ok;

                    if (!subFldCntCondOk && !subFldCntCondNums)
                    {
                        sbMessage.Append(string.Format("The Repeat Count of the Subfield value ({0}) is not equal to the string value (NA) nor is a valid number (with optional preceding negative sign). ", arrInfoItemEntries[2]));
                        resultFlgIdcFldNumSfRepeatNumInfoItemMnem = eResult.Error;
                    }

                    // Check for Info Item Mnemonic
                    bool infoItemMnemNaOk = new ValueTests.Equals("NA", false).ValidValue(string.Empty, arrInfoItemEntries[3], eValueType.String, "value").Results == eResult.Ok;
                    // The character-type test runs on the unstripped value, which is why byte 45,
                    // the hyphen, is passed as an extra allowed character. The length rule then
                    // counts only what follows a leading '-', so "-PPD" passes as three
                    // characters.
                    bool infoItemMnemCondOk = new AlphanumericSpecial_An2K13(new byte[] { 45 }).StringIsOfType(arrInfoItemEntries[3]); // '-' allowed
                    var isPrecedingNegativeInInfoItemMnem = arrInfoItemEntries[3].Length > 0 && arrInfoItemEntries[3][0] == '-';
                    string strInfoItemMnem = (isPrecedingNegativeInInfoItemMnem && arrInfoItemEntries[3].Length > 1) ? arrInfoItemEntries[3].Substring(1) : arrInfoItemEntries[3];
                    bool infoItemMnemLenCond = strInfoItemMnem.Length == 3 || strInfoItemMnem.Length == 4;

                    // NA passes outright; otherwise both the character rule and the length rule
                    // must hold.
                    if (!infoItemMnemNaOk && !(infoItemMnemCondOk && infoItemMnemLenCond))
                    {
                        sbMessage.Append(string.Format("The information item Mnemonic value ({0}) is not an alphanumeric value of 3 or 4 characters, or NA (with optional preceding negative sign). ", arrInfoItemEntries[3]));
                        resultFlgIdcFldNumSfRepeatNumInfoItemMnem = eResult.Error;
                    }

                    // The format result is always recorded, Ok or Error, before deciding whether
                    // to go on to the dependent checks.
                    iiIID.Results.Add(new Classes.Result(eLevel.L1, strIIvalKey, resultFlgIdcFldNumSfRepeatNumInfoItemMnem, sbMessage.ToString()));

                    // Try to get the info item if the form is no longer suspect
                    if (eResult.Ok != resultFlgIdcFldNumSfRepeatNumInfoItemMnem)
                        continue;

                    // Test the Value-dependent Conditional: Deleted
                    var iiDeleted = ss.GetInformationItemAt<AN_CTS.Classes.Traditional.Tagged.InformationItem>(0); 
                    // The first information item of the same subfield is compared with "Deleted".
                    // conditionalTest.Status then drives both of the following results.
                    var fldInfoItemBase = new Info_98_900_EVT_2011();
                    var conditionalTest = new CondValueTest(new ValueTests.Equals("Deleted", false), iiDeleted, fldInfoItemBase);
                    const string valueDependantTestName = "Value-Dependent";
                    var valueDependantTestResultsName = iiIID.TestNameFormat(valueDependantTestName);

                    var valueDependantTestMsg = new System.Text.StringBuilder(
                        string.Format("{0} may contain negative values if and only if {1} is equal to 'Deleted.'",
                        iidFV.TestTitle(), fldInfoItemBase.TestTitle()));

                    // Only the field, repeat and mnemonic parts can carry a sign at this point,
                    // since the IDC pattern has already rejected any '-'.
                    var valueDependantTestContainsNegValues = isPrecedingNegativeInFld || isPrecedingNegativeInSubFldCnt || isPrecedingNegativeInInfoItemMnem;

                    valueDependantTestMsg.Append(string.Format(" {0} equals ({1}) and {2} ({3}) {4} negative values.", new object[] { iiDeleted.TestTitle, iiDeleted.GetValueString(), iiIID.TestTitle, iiIID.GetValueString(), valueDependantTestContainsNegValues ? "contains" : "does not contain" }));

                    // Negatives are allowed exactly when the first item equals Deleted. Negatives
                    // with Deleted is Ok and negatives without it is Error. No negatives with
                    // Deleted is Error, and no negatives without it is Ok.
                    var valueDependantTestResultFlag = valueDependantTestContainsNegValues ? conditionalTest.Status ? eResult.Ok : eResult.Error : conditionalTest.Status ? eResult.Error : eResult.Ok;

                    // Store the result
                    iiIID.Results.Add(new Classes.Result(eLevel.L2, valueDependantTestResultsName, valueDependantTestResultFlag, valueDependantTestMsg.ToString()));

                    const string conditionalEntityPresent = "Conditional-Entity Present";
                    var entityPresentTestResultsName = iiIID.TestNameFormat(conditionalEntityPresent);

                    var entityPresentTestMsg = new System.Text.StringBuilder(
                        string.Format("If {0} is not equal to 'Deleted', then the entity specified in {1} ({2}) must be present.", 
                        fldInfoItemBase.TestTitle(), iidFV.TestTitle(), iiIID.GetValueString()));

                    // Check if the ConditionalTest Passes if so at this point, Test will PASS
                    if (conditionalTest.Status)
                    {
                        // A Deleted entry needs no target, so the entity-present result is Ok and
                        // the lookup is skipped.
                        entityPresentTestMsg.Append(string.Format(" {0} equals 'Deleted', so there is no requirement.", fldInfoItemBase.TestTitle()));

                        iiIID.Results.Add(new Classes.Result(eLevel.L2, entityPresentTestResultsName, eResult.Ok, entityPresentTestMsg.ToString()));
                        continue;
                    }

                    // Not deleted, so begin testing for presence/absence

                    var resultGivenNegValues = false;

                    // Negatives on an entry that is not Deleted force the final entity-present
                    // result to Warning, whatever the lookup finds. The lookup still runs so that
                    // its message is included.
                    if (valueDependantTestContainsNegValues)
                    {
                        // The warning text is added only when the first information item has a
                        // value.
                        entityPresentTestMsg.Append(string.IsNullOrEmpty(iiDeleted.GetValueString()) ? string.Empty : String.Format(" WARNING: {0} value ({1}) contains negative values when {2} does not equal 'Deleted'.", iidFV.TestTitle(), iiIID.GetValueString(), fldInfoItemBase.TestTitle()));
                        resultGivenNegValues = true;
                    }

                    // check to see if we can get numbers from logical areas in the info item
                    UInt32 fldNumRecType, fldNum;
                    // If the record type or field number cannot be read as an unsigned integer,
                    // the subfield gets no entity-present result. Leading zeros are fine: "033"
                    // parses to 33.
                    if (!UInt32.TryParse(fldNum2Chk, out fldNumRecType) || !UInt32.TryParse(strInfoItemVal, out fldNum))
                        continue;

                    UInt32 sfCtAvailCompare = 0;
                    // When the repeat part is NA there is nothing to parse; otherwise a failed
                    // parse here also skips the lookup.
                    if (!subFldCntCondOk && !UInt32.TryParse(strSubFldCntNaorNum, out sfCtAvailCompare))
                        continue;

                    // these items are optional, with the logic based on the IID value, so if value is NA these will never be present
                    var iiSfCntCompare = !subFldCntCondOk ? (UInt32?)sfCtAvailCompare : null;

                    // now check to see if we can get the idc value.
                    // we know that iiIID value is OK, so this should not be troublesome, so the ret value from TryParse could have been ignored
                    if (!UInt32.TryParse(arrInfoItemEntries[0], out sfCtAvailCompare))
                        continue;

                    // sfCtAvailCompare now holds the IDC. The repeat number was captured into
                    // iiSfCntCompare just before the IDC parse reused the variable, and that order
                    // must be kept or the repeat number is lost.
                    var iiIdcCompare = (UInt32?)sfCtAvailCompare;
                    // An NA mnemonic becomes null, which makes the lookup check only the field or
                    // subfield; any leading '-' has already been stripped.
                    var iiIIDcompare = infoItemMnemNaOk ? null : strInfoItemMnem;

                    // For "1,2.033,1,PPD" this calls the lookup with record type 2, field 33,
                    // subfield repeat 1, mnemonic "PPD" and IDC 1, so only records carrying IDC 1
                    // are searched.
                    var entityResTest = this.TestEntityPresentInTransaction(tradTx, entityPresentTestResultsName,
                        fldNumRecType, fldNum, iiSfCntCompare, iiIIDcompare, iiIdcCompare);

                    entityPresentTestMsg.Append(
                         string.IsNullOrEmpty(iiDeleted.GetValueString()) ? string.Empty : String.Format(" {0} equals ({1}). ", fldInfoItemBase.TestTitle(), iiDeleted.GetValueString())
                         );
                    entityPresentTestMsg.Append(entityResTest.Message);

                    // The lookup's own Ok or Error is stored unless negatives were found, in which
                    // case Warning is stored instead.
                    iiIID.Results.Add(new Classes.Result(eLevel.L2, entityPresentTestResultsName, resultGivenNegValues ? eResult.Warning : entityResTest.Results, entityPresentTestMsg.ToString()));
                }
            }
        }

        // Checks that field 4.005 of the first Type-4 record agrees with field 1.011 of the first
        // Type-1 record. 4.005 must equal "0" when 1.011 lies in 19.49 to 19.89, and "1"
        // otherwise. The check quietly adds nothing when either record or field is missing or has
        // no data; otherwise it adds one or two results to the transaction.
        public void ConditionalIsr4_005(TraditionalTransaction tradTx)
        {
            const string conditionalTestName = "Transaction-4.005-Conditional Value";

            // Only the first record of each type is examined; any later Type-1 or Type-4 records
            // are ignored here.
            var rec1 = tradTx.GetAllRecordsOfType(1).ConvertAll(rec => (TaggedRecord)rec);
            var rec4 = tradTx.GetAllRecordsOfType(4).ConvertAll(rec => (BinaryRecord)rec);

            if (rec1.Count == 0 || rec4.Count == 0)
                return;

            var fld01_011 = rec1[0].GetFirstOccurrenceByNumber<IHasValueDescription>(11);
            IHasValueDescription fld04_005 = rec4[0].GetFirstOccurrenceByNumber<IHasValueDescription>(5);

            if (fld01_011 == null || fld04_005 == null)
                return;

            var fld11ImpRes = SubFieldUtilities.GetData(fld01_011);
            var fImpRes1Val = SubFieldUtilities.GetData(fld04_005);

            if (ByteUtilities.IsNullOrEmpty(fld11ImpRes) || ByteUtilities.IsNullOrEmpty(fImpRes1Val))
                return;

            double fld11AdjVal;
            // The numeric form of 1.011 is used only for the message; when it cannot be read, the
            // value prints as an empty string.
            var fld11Flag = fld01_011.GetValueDouble(out fld11AdjVal);

            // find the Info Item Value: Label Type
            uint iiImpRes;
            // A 4.005 that is not an unsigned integer adds an Error but does not stop the method;
            // the comparison below still runs and adds its own result.
            if (!ByteUtilities.UnsignedValue(fImpRes1Val, out iiImpRes))
                tradTx.Results.Add(new Classes.Result(eLevel.L2, conditionalTestName, eResult.Error, string.Format("Field 4.005 Value Present ({0}) Is Not A Positive Integer.", Hex.NiceHexString(fImpRes1Val))));

            var fld11CondTest = new CondValueTest(
                new ValueTests.InclusiveRange("19.49", "19.89", false, false), fld01_011, new Info_01_011_NSR_2011()); // field = imager resolution

            // The same range outcome picks both the wording of the message and the expected 4.005
            // value.
            var fld11CondStr = fld11CondTest.Status ? (@"Is In Inclusive Range 19.49 to 19.89") : (@"Is Not In Inclusive Range 19.49 to 19.89");

            var fld11fValStrVal = fld11Flag ? string.Format(@"{0:0.00}", fld11AdjVal) : string.Empty;

            // value types 4.005
            var typeSubField = fld11CondTest.Status ? "0" : "1";

            // For comparison more detail is needed so create a value dependent conditional
            var fld04Isi1CondTest = new CondValueTest(new ValueTests.Equals(typeSubField, false), fld04_005,
                                                    new Info_04_005_ISR_2011()); // field = typical.value

            // With 1.011 at 19.69 the range test passes, so 4.005 must equal "0"; at 20.00 it
            // fails, so 4.005 must equal "1". The {0:0.00} format shows the value with two
            // decimals.
            var fld04Isi1CondMessage = String.Format(@"Field 1.011 Value {0} {1}, So Field 4.005 Value {2} Equals {3}",
                                                    fld11fValStrVal, fld11CondStr, iiImpRes, typeSubField);

            tradTx.Results.Add(new Classes.Result(eLevel.L2, conditionalTestName, fld04Isi1CondTest.Status ? eResult.Ok : eResult.Error, fld04Isi1CondMessage));
        }

        /// <summary>
        /// Resolution range test that depends that scan level flag in Type-1 record
        /// This test only checks one type 4 resolution. Use in addition to current
        /// resolution fld 4.005 test!
        /// </summary>
        /// <param name="tradTx">The Transaction being tested.</param>
        /// <param name="scanUpperWarning">TRUE will display a warning level result for the upper bound of the resolution, which is a recommendation and is therefore allowed to repeat. False will have the test fully fail if the item is not found</param>
        public void AddTest_Type4Resolutions(TraditionalTransaction tradTx, bool scanUpperWarning = false)
        {
            // These are the default result names; scanUpperWarning swaps them for the field-level
            // "Value-Dependent" names.
            var scanVarTestName = "Transaction-1.011-Conditional";
            var fingerVarTestName = "Transaction-1.012-Conditional";
            // The same record-count condition decides the branch for both 1.011 and 1.012.
            var condTestCount = new CondRecordCount(tradTx, 4, 1, 1); // Type-4 record present?
            var rec1 = tradTx.GetAllRecordsOfType(1);
            // Without a Type-1 record neither field can be tested, so no result is added.
            if (!rec1.ToList().Any())
                return; // Cannot test for this data
            var fRec1 = rec1[0]; // this should be the only record anyway.

            // get the resolution test value in each record
            var fld01_011 = fRec1.GetFirstOccurrenceByNumber<ValueTaggedField>(11);
            var fld01_012 = fRec1.GetFirstOccurrenceByNumber<ValueTaggedField>(12);

            if (scanUpperWarning)
            {
                scanVarTestName = new Info_01_011_NSR_2011().TestNameFormat("Value-Dependent");
                fingerVarTestName = new Info_01_012_NTR_2011().TestNameFormat("Value-Dependent");
            }

            // The 1.011 range runs from 19.30 to 38.58. The separate GreaterThan test on 38.58
            // exists only to detect values above that top for the Warning downgrade.
            var fld01_011RangeTest = new CondValueTest(
                new ValueTests.InclusiveRange("19.30", "38.58", false, true), fld01_011, new Info_01_011_NSR_2011()); // field = vert res

            var fld01_011AboveMaxTest = new CondValueTest(
                new ValueTests.GreaterThan("38.58", true), fld01_011, new Info_01_011_NSR_2011()); // field = vert res

            // With no Type-4 record, field 1.011 is expected to equal 00.00; with one it must lie
            // in 19.30 to 38.58.
            var fld01_011ZeroTest = new CondValueTest(new ValueTests.Equals("00.00", false), fld01_011, new Info_01_011_NSR_2011()); // field = vert res

            // TestIfThenElse applies the range test when the Type-4 condition holds and the 00.00
            // test when it does not.
            var result1 =
                ConditionalTests.TestIfThenElse(scanVarTestName, condTestCount, fld01_011RangeTest, fld01_011ZeroTest);

            // The result is downgraded to Warning, with an extra sentence, only when
            // scanUpperWarning is set and 1.011 exceeds 38.58.
            if (scanUpperWarning && fld01_011AboveMaxTest.Status)
            {
                result1.Results = eResult.Warning;
                result1.Message += " The 38.58 maximum is a recommendation (and is therefore only a warning).";
            }
            
            // Results are computed even when the field is absent, but they are stored only when it
            // exists, since they attach to the field itself.
            if (fld01_011 != null)
                fld01_011.Results.Add(result1);

            // The 1.012 range ends at 20.08 and has no Warning downgrade.
            var fld01_012RangeTest = new CondValueTest(
                new ValueTests.InclusiveRange("19.30", "20.08", false, false), fld01_012, new Info_01_012_NTR_2011()); // field = horiz res
            // Field 1.012 must lie in 19.30 to 20.08 when a Type-4 record is present, and equal
            // 00.00 otherwise.
            var fld01_012ZeroTest = new CondValueTest(new ValueTests.Equals("00.00", false), fld01_012, new Info_01_012_NTR_2011()); // field = horiz res

            var result2 =
                ConditionalTests.TestIfThenElse(fingerVarTestName, condTestCount, fld01_012RangeTest, fld01_012ZeroTest);

            if (fld01_012 != null)
                fld01_012.Results.Add(result2);
        }

        /// <summary>
        /// Transaction-10.039-CondCode Dependent
        /// If Field 10.039 Present Type 10 Two Or More Occurrences
        /// </summary>
        /// <param name="tradTx"></param>
        public virtual void Conditional10_039(TraditionalTransaction tradTx)
        {
            if (tradTx.Records == null)
                return;

            var recs = tradTx.Records.Where(theRec => theRec.RecordType == 10);
            // Every Type-10 record is counted, whether or not it has field 039.
            var occur10 = tradTx.Records.Count(r => r.RecordType == 10);

            // One result goes on field 10.039 in each Type-10 record that has it: Ok with two or
            // more Type-10 records, Error otherwise. A lone Type-10 record carrying 10.039 gets
            // Error; Type-10 records without the field get nothing.
            var occur10IsMoreThan1 = occur10 >= 2;

            foreach (var rec in recs.ToList())
            {
                var fldType10 = rec.GetFirstOccurrenceByNumber<TraditionalField>(39);

                if (null == fldType10)
                    continue;

                var fldDesc = string.Format("If Field 10.039 Present, 2 Or More Type-10 Records Present");

                fldType10.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-10.039-CondCode Dependent", occur10IsMoreThan1 ? eResult.Ok : eResult.Error, fldDesc));
            }
        }

        /// <summary>
        /// Transaction-10.023-Conditional
        /// If Field 10.023 Equals 'TYPE20' Field 10.997 Present And Type-20 Record Present
        /// </summary>
        /// <param name="tradTx"></param>
        public void Conditional10_023(TraditionalTransaction tradTx)
        {
            if (tradTx.Records == null)
                return;

            var recs = tradTx.Records.Where(theRec => theRec.RecordType == 10).ToList();
            var recsO20 = tradTx.Records.Where(theRec => theRec.RecordType == 20).ToList();

            // Any Type-20 record anywhere in the transaction satisfies the Type-20 half of the
            // condition.
            var exists_20 = recsO20.Count != 0;

            foreach (var t10 in recs)
            {
                var t10Fld23Val = t10.GetFirstOccurrenceByNumber<ValueTaggedField>(23);
                if (null == t10Fld23Val)
                    continue;
                // String.Equals is an exact, case-sensitive comparison, so "type20" does not
                // trigger the check. A missing 10.023 or any other value adds no result.
                if (!t10Fld23Val.GetValueString(true).Equals("TYPE20"))
                    continue;

                var t10Fld997Val = t10.GetFirstOccurrenceByNumber<TraditionalField>(997);

                // Both conditions must hold: field 997 in the same Type-10 record, and at least
                // one Type-20 record. The result goes on the 10.023 field.
                var resultFlag = null != t10Fld997Val && exists_20 ? eResult.Ok : eResult.Error;
                var fldDesc = String.Format("If Field 10.23 Equals 'TYPE20', Field 10.997 Present And Type-20 Record Present");

                t10Fld23Val.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-10.023-Conditional", resultFlag, fldDesc)); // Traditional.
            }
        }

        // Checks that each ACN, the first information item of each field-995 subfield, appears as
        // the field 021 value of some Type-21 record. Per-subfield results go on the 995 field.
        // The returned summary has an empty message and is Error when any ACN has no matching
        // Type-21 record.
        public Classes.Result Fld995ACNMatches21_021(TraditionalTransaction tradTx)
        {
            Classes.Result tstAsacFld21;
            eResult result = eResult.Ok;
            // A tagged record is listed once for each field numbered 995 it holds; only the first
            // such field in each record is then taken.
            var tstAsacFld95Rec10 =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in rec.Fields
                 where fld.FieldNumber == 995
                 select rec as TaggedRecord).ToList();

            var tstAsacFld95 = tstAsacFld95Rec10.Select(rec => rec.GetFirstOccurrenceByNumber<TraditionalField>(995) as TaggedField).ToList();

            var recs21 = tradTx.GetAllRecordsOfType(21);
            var temp = 0u;
            // Only Type-21 field 021 values that read as unsigned integers enter the list. The
            // shared temp works because LINQ to Objects runs the where and select back to back for
            // each element, and ToList forces this at once.
            var tstAsacFld21Rec21Fld021Vals = (from rec in recs21 select rec.GetFirstOccurrenceByNumber<TraditionalField>(21) as IHasValueDescription into fld21 where fld21 != null && fld21.GetValueUint(out temp) select temp).ToList();

            foreach (TaggedField asacFld95 in tstAsacFld95.ToList())
            {
                if (null == asacFld95)
                    continue;

                foreach (var fld95Sf in asacFld95.SubFields)
                {
                    var ii1 = fld95Sf.InformationItems[0];

                    // Empty first items are skipped and get no result.
                    if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii1))
                        continue;

                    uint asacNum;
                    if (!ii1.GetValueUint(out asacNum))
                        asacFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ACN-Match", eResult.Error, String.Format("Value Present ({0}) Is Not A Positive Integer.", ii1.GetValueString())));


                    // The match is a plain value lookup against all Type-21 values, so two 995
                    // entries may point at the same Type-21 record.
                    if (tstAsacFld21Rec21Fld021Vals.Contains(asacNum))
                    {
                        tstAsacFld21 = new Classes.Result(eLevel.L2, @"Transaction-ASC-ACN-Match", eResult.Ok, string.Format("ACN Value: {0} Is Contained In Matching Field 21.021", asacNum));
                        asacFld95.Results.Add(tstAsacFld21);
                    }
                    else
                    {
                        tstAsacFld21 = new Classes.Result(eLevel.L2, @"Transaction-ASC-ACN-Match", eResult.Error, string.Format("No Field 21.021 Contains Matching ACN Value: {0}", asacNum));
                        asacFld95.Results.Add(tstAsacFld21);
                        result = eResult.Error;
                    }
                }
            }

            return new Classes.Result(eLevel.L2, @"Transaction-ASC-ACN-Match", result, "");
        }

        // Checks that the ASP, the second item of each field-995 subfield, appears among the first
        // items of field 016 in the Type-21 record whose field 021 equals the subfield's ACN, its
        // first item. A 995 subfield of "3","2" needs a Type-21 record with 21.021 = 3 whose
        // 21.016 has a subfield starting with 2.
        public Classes.Result Fld995ASPMatches21_016(TraditionalTransaction tradTx)
        {
            var result = eResult.Ok;

            var tstAspFld95Rec10 =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in rec.Fields
                 where fld.FieldNumber == 995
                 select rec as TaggedRecord).ToList();

            var tstAspFld95 = tstAspFld95Rec10.Select(rec => rec.GetFirstOccurrenceByNumber<TraditionalField>(995) as TaggedField).ToList();

            var recs21 = tradTx.GetAllRecordsOfType(21);
            // Type-21 records holding a field 21 are kept as records; the ACN comparison happens
            // per subfield below.
            var tstAspFld21Rec21Fld021Vals = (from rec in recs21
                                              where rec is TaggedRecord
                                              from fld in rec.Fields
                                              where fld.FieldNumber == 21
                                              select new { rec, fld }).Select(r => r.rec as TaggedRecord).ToList();

            foreach (var aspFld95 in tstAspFld95.ToList())
            {
                if (null == aspFld95)
                    continue;

                foreach (var fld95Sf in aspFld95.SubFields)
                {
                    // Subfields with fewer than two items cannot name an ASP and are skipped
                    // without a result.
                    if (fld95Sf.InformationItems.Count < 2) // we need more than 1?
                        continue;

                    uint asacNum;
                    var ii1 = fld95Sf.InformationItems[0];

                    if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii1))
                        continue;

                    // An unreadable ACN adds an Error to the field and skips the subfield without
                    // changing the returned summary, and the ASP below is treated the same way.
                    // Only a missing Type-21 record or a missing ASP match changes the summary.
                    if (!ii1.GetValueUint(out asacNum))
                    {
                        aspFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", eResult.Error, String.Format("ACN Value Present ({0}) Is Not A Positive Integer.", asacNum)));
                        continue;
                    }

                    // The first Type-21 record whose field 021 reads as the ACN is used; later
                    // records with the same ACN are not consulted.
                    var tstAsacFld21 = tstAspFld21Rec21Fld021Vals.FirstOrDefault(rec =>
                                                                                 {
                                                                                     uint acn;

                                                                                     var f21 = rec.GetFirstOccurrenceByNumber<TraditionalField>(21) as IHasValueDescription;
                                                                                     return null != f21 && f21.GetValueUint(out acn) && acn == asacNum;
                                                                                 });
                    uint aspNum;
                    var ii2 = fld95Sf.InformationItems[1];

                    if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii2))
                        continue;

                    if (!ii2.GetValueUint(out aspNum))
                    {
                        aspFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", eResult.Error, String.Format("ASP Value Present ({0}) Is Not A Positive Integer.", aspNum)));
                        continue;
                    }

                    // This runs after the ASP is read, so the message can name both values.
                    if (null == tstAsacFld21)
                    {
                        aspFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", eResult.Error, String.Format("No Record Type-21 with ACN Value: {0} Found To Compare ASP Value: {1}", asacNum, aspNum)));
                        result = eResult.Error;
                        continue;
                    }

                    // A Type-21 record without field 016 leaves containsMatchingAspValue false, so
                    // it is reported as no match.
                    var fld21f016 = (TaggedField)tstAsacFld21.GetFirstOccurrenceByNumber<TraditionalField>(16);

                    var containsMatchingAspValue = false;
                    if (fld21f016 != null)
                        foreach (var sf in fld21f016.SubFields)
                        {

                            // Only the first item of each 016 subfield is compared; null or
                            // unreadable items are passed over.
                            var asp21 = sf.InformationItems[0];
                            uint asp21Local;
                            if (null == asp21 || !asp21.GetValueUint(out asp21Local))
                                continue;
                            if (null == sf.InformationItems[0] || asp21Local != aspNum)
                                continue;
                            containsMatchingAspValue = true;
                            break;
                        }

                    if (containsMatchingAspValue)
                        aspFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", eResult.Ok, String.Format("ASP Value: {0} Contained In Matching Field 21.016 In Record Type-21 with ACN Value: {1}", aspNum, asacNum)));
                    else
                    {
                        aspFld95.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", eResult.Error, String.Format("No Field 21.016 Contains Matching ASP Value: {0} For Record Type-21 with ACN Value: {1}", aspNum, asacNum)));
                        result = eResult.Error;
                    }
                }
            }

            return new Classes.Result(eLevel.L2, @"Transaction-ASC-ASP-Match", result, "");
        }

        // Applies the same cross-check as the ACN/ASP one, matching field 997's SRN and RSP
        // against Type-20 fields 021 and 016. It differs in two ways. Unreadable SRN or RSP values
        // set the returned summary to Error. A matching Type-20 record without field 016 skips the
        // subfield with no result at all.
        public Classes.Result Fld997RSPMatches20_016(TraditionalTransaction tradTx)
        {
            var result = eResult.Ok;

            var tstRsFld97Rec10 =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in rec.Fields
                 where fld.FieldNumber == 997
                 select rec as TaggedRecord).ToList();

            var tstRsFld97 = tstRsFld97Rec10.Select(rec => rec.GetFirstOccurrenceByNumber<TraditionalField>(997) as TaggedField).ToList();

            var recs20 = tradTx.GetAllRecordsOfType(20);
            var tstLdFld20Rec20Fld021Vals = (from rec in recs20
                                             where rec is TaggedRecord
                                             from fld in rec.Fields
                                             where fld.FieldNumber == 21
                                             select new { rec, fld }).Select(r => r.rec as TaggedRecord).ToList();

            foreach (var rsFld97 in tstRsFld97.ToList())
            {
                if (null == rsFld97)
                    continue;
                foreach (var fld97Sf in rsFld97.SubFields)
                {
                    if (fld97Sf.InformationItems.Count < 2) // we need more than 1?
                        continue;

                    uint srnNum;
                    var ii1 = fld97Sf.InformationItems[0];

                    if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii1))
                        continue;

                    if (!ii1.GetValueUint(out srnNum))
                    {
                        rsFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", eResult.Error, string.Format("SRN Value Present ({0}) Is Not A Positive Integer.", srnNum)));
                        result = eResult.Error;
                        continue;
                    }

                    // The first Type-20 record whose field 021 reads as the SRN is used for the
                    // RSP comparison.
                    var tstAsacFld21 = tstLdFld20Rec20Fld021Vals.FirstOrDefault(rec =>
                                                                                {
                                                                                    uint srn;
                                                                                    var f20 = rec.GetFirstOccurrenceByNumber<TraditionalField>(21) as IHasValueDescription;
                                                                                    return null != f20 && f20.GetValueUint(out srn) && srn == srnNum;
                                                                                });
                    uint rspNum;
                    var ii2 = fld97Sf.InformationItems[1];

                    if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii2))
                        continue;

                    if (!ii2.GetValueUint(out rspNum))
                    {
                        rsFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", eResult.Error, String.Format("RSP Value Present ({0}) Is Not A Positive Integer.", rspNum)));
                        result = eResult.Error;
                        continue;
                    }

                    if (null == tstAsacFld21)
                    {
                        rsFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", eResult.Error, String.Format("No Record Type-20 with SRN Value: {0} Found To Compare RSP Value: {1}", srnNum, rspNum)));
                        result = eResult.Error;
                        continue;
                    }

                    var fld20f016 = (TaggedField)tstAsacFld21.GetFirstOccurrenceByNumber<TraditionalField>(16);

                    // Unlike the Type-21 check, a missing 20.016 adds no result for this subfield.
                    if (null == fld20f016)
                        continue;

                    var containsMatchingRspValue = false;
                    foreach (var sf in fld20f016.SubFields)
                    {
                        var rsp20 = sf.InformationItems[0];
                        uint rsp20Local;
                        if (null == rsp20 || !rsp20.GetValueUint(out rsp20Local))
                            continue;
                        if (null == sf.InformationItems[0] || rsp20Local != rspNum)
                            continue;
                        containsMatchingRspValue = true;
                        break;
                    }

                    if (containsMatchingRspValue)
                        rsFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", eResult.Ok, String.Format("RSP Value: {0} Contained In Matching Field 20.016 In Record Type-20 with SRN Value: {1}", rspNum, srnNum)));
                    else
                    {
                        rsFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", eResult.Error, String.Format("No Field 20.016 Contains Matching RSP Value: {0} For Record Type-20 with SRN Value: {1}", rspNum, srnNum)));
                        result = eResult.Error;
                    }
                }
            }

            return new Classes.Result(eLevel.L2, @"Transaction-SOR-RSP-Match", result, "");
        }

        // Checks that the first item of each field-997 subfield appears as the field 021 value of
        // some Type-20 record; any miss makes the returned summary Error.
        public Classes.Result Fld997SRNMatches20_021(TraditionalTransaction tradTx)
        {
            Classes.Result tstAsacFld20;
            var result = eResult.Ok;

            var tstAsacFld97Rec10 =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in rec.Fields
                 where fld.FieldNumber == 997
                 select rec as TaggedRecord).ToList();

            var tstAsacFld97 = tstAsacFld97Rec10.Select(rec => rec.GetFirstOccurrenceByNumber<TraditionalField>(997) as TaggedField).ToList();

            var recs20 = tradTx.GetAllRecordsOfType(20);
            var tstAsacFld20Rec20Fld021Vals = new List<uint> { };
            // Type-20 records without field 021, or whose value does not read as an unsigned
            // integer, add nothing to the list.
            foreach (var fld20 in recs20.Select(rec => rec.GetFirstOccurrenceByNumber<TraditionalField>(21) as IHasValueDescription).Where(c => c != null))
            {
                uint srnNum;
                if (fld20.GetValueUint(out srnNum))
                    tstAsacFld20Rec20Fld021Vals.Add(srnNum);
            }

            foreach (var asacFld97 in tstAsacFld97.ToList())
            {
                if (null == asacFld97)
                    continue;

                foreach (var fld97Sf in asacFld97.SubFields)
                {
                    var ii1 = fld97Sf.InformationItems[0];

                    // Only a null item is skipped here; unlike the 995 check, an empty item still
                    // goes through the parse and the match.
                    if (null == ii1)
                        continue;

                    uint asacNum;
                    if (!ii1.GetValueUint(out asacNum))
                    {
                        asacFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-SRN-Match", eResult.Error, String.Format("SRN Value Present ({0}) Is Not A Positive Integer.", ii1.GetValueString())));
                    }

                    if (!tstAsacFld20Rec20Fld021Vals.Contains(asacNum))
                    {
                        asacFld97.Results.Add(new Classes.Result(eLevel.L2, @"Transaction-SOR-SRN-Match", eResult.Error, string.Format("No Field 20.021 Contains Matching SRN Value: {0}", asacNum)));
                        result = eResult.Error;
                        continue;
                    }


                    // A value found in the list gets an Ok result on the 997 field.
                    tstAsacFld20 = new Classes.Result(eLevel.L2, @"Transaction-SOR-SRN-Match", eResult.Ok, string.Format("SRN Value: {0} Is Contained in Matching Field 20.021", asacNum));
                    asacFld97.Results.Add(tstAsacFld20);
                }
            }

            return new Classes.Result(eLevel.L2, @"Transaction-SOR-SRN-Match", result, "");
        }

        private void SubFieldCountMultipleInfoItems(TraditionalTransaction tradTx)
        {
            // Each field of several information items in one subfield must have exactly one
            // subfield.
            var field2Check = tradTx.Records.Where(rec => rec is TaggedRecord).SelectMany(rec => ((TaggedRecord)rec).TaggedFields, (rec, fld) => new { rec, fld }).Where(r => r.fld.Structure == eFieldStructure.MutipleInformationItems).Select(r => r.fld).ToList(); //All fields with one subfield of several info items.
            foreach (var fld in field2Check.ToList())
            {
                // Each such field gets, in its own Results, the outcome of requiring exactly one
                // subfield.
                fld.Results.Add(FieldLevelTester.SubFieldCountEquals(fld, 1));
            }
        }

        /// <summary>
        /// Common code fragement used to check for/test a particular set of values
        /// for all subfields in a field - optimizing for performance needs
        /// </summary>
        /// <param name="tradTx">The transaction being tested</param>
        private void InfoItemCountSubfieldRepeatingValues(TraditionalTransaction tradTx)
        {
            var field2Check = tradTx.Records.Where(rec => rec is TaggedRecord).SelectMany(rec => ((TaggedRecord)rec).TaggedFields, (rec, fld) => new { rec, fld }).Where(r => r.fld.Structure == eFieldStructure.SubFieldsRepeatingValues).Select(r => r.fld).ToList(); //All fields with subfields.
            foreach (var fld in field2Check.ToList())
            {
                // Each field whose subfields hold repeating values is handed to the subfield
                // tester with a count of 1; this method adds no result itself.
                SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(fld, 1);
            }
        }

        public Classes.Result NoType3(TraditionalTransaction tradTx)
        {
            // Inverts the parser's presence check: a Type-3 record present is an Error and absent
            // is Ok, both with empty messages.
            return tradTx.ParsingTester.RecordTypePresent(3) == eResult.Ok ? new Classes.Result(eLevel.L2, @"Transaction-Type3-ZeroOccurrences", eResult.Error, string.Empty) : new Classes.Result(eLevel.L2, @"Transaction-Type3-ZeroOccurrences", eResult.Ok, string.Empty);
        }

        public Classes.Result NoType5(TraditionalTransaction tradTx)
        {
            // Same inverted presence check for Type-5 records.
            return tradTx.ParsingTester.RecordTypePresent(5) == eResult.Ok ? new Classes.Result(eLevel.L2, @"Transaction-Type5-ZeroOccurrences", eResult.Error, string.Empty) : new Classes.Result(eLevel.L2, @"Transaction-Type5-ZeroOccurrences", eResult.Ok, string.Empty);
        }

        public Classes.Result NoType6(TraditionalTransaction tradTx)
        {
            // Same inverted presence check for Type-6 records.
            return tradTx.ParsingTester.RecordTypePresent(6) == eResult.Ok ? new Classes.Result(eLevel.L2, @"Transaction-Type6-ZeroOccurrences", eResult.Error, string.Empty) : new Classes.Result(eLevel.L2, @"Transaction-Type6-ZeroOccurrences", eResult.Ok, string.Empty);
        }

        private void AddSequentialAcnValues(TraditionalTransaction tradTx)
        {
            // Gathers the ACN from every field-995 subfield and records one transaction-level
            // result from the sequence test.
            var acnValues = GetAcnValues(tradTx);
            tradTx.Results.Add(CommonANTests.IntListIsInSequenceWithNoGapsIgnoreOrder("Transaction-ACN-SequentialValues", "ACN", acnValues, 1, false, true));
        }

        private void AddSequentialSrnValues(TraditionalTransaction tradTx)
        {
            // Gathers the SRN from every field-997 subfield and records one transaction-level
            // result from the sequence test.
            var srnValues = GetSrnValues(tradTx);
            tradTx.Results.Add(CommonANTests.IntListIsInSequenceWithNoGapsIgnoreOrder("Transaction-SRN-SequentialValues", "SRN", srnValues, 1, false, true));
        }

        // Checks that Type-10 records sharing a field 039 value carry different IDC values in
        // field 002. Results go on each field 039 examined, and the returned summary is Error if
        // any IDC repeats within a group.
        public Classes.Result Type10SameT10DiffIdc(TraditionalTransaction tradTx)
        {
            var result = eResult.Ok;
            var t10ValsInTx = GetT10Values(tradTx); //Step 1: Get the T10 values
            // When every value is distinct, including when there are none, Ok is returned at once
            // and no field results are added.
            if (t10ValsInTx.Count == t10ValsInTx.Distinct().Count())
                //Step 2: Check if the count of the non-distinct values is equal to the count of the distinct values
                return new Classes.Result(eLevel.L2, "Transaction-SameT10-DiffIDC", eResult.Ok, "No Matching T10 Values");


            // Each Type-10 record is paired with each of its fields numbered 39, with the record
            // cast to TaggedRecord.
            var tstAsacFld10Rec10Fld39 =
                (from rec in tradTx.Records
                 where rec.RecordType == 10
                 from fld in ((TaggedRecord)rec).TaggedFields
                 where fld.FieldNumber == 39
                 select new { rec, fld }).Select(r => new { rec = r.rec, fld = r.fld as IHasValueDescription }).ToList(); 

            // Grouping values 5, 5, 7 gives group 5 with two entries and group 7 with one; only
            // groups of two or more are examined.
            var t10Matches = t10ValsInTx.GroupBy(x => x).ToList(); //Step 3: Group the nonDistinct values to get each set of t10 values that match
            
            foreach (var set1 in t10Matches.ToList())
            {
                if (set1.Count() <= 1)
                    continue;
                var t10Fields = tstAsacFld10Rec10Fld39.Where(fldRec => 
                                {
                                    if (fldRec.fld == null)
                                        return false;

                                    uint temp;
                                    // Fields whose value does not read as an unsigned integer
                                    // match no group.
                                    return fldRec.fld.GetValueUint(out temp) && temp == set1.Key;
                                }).Select(fldRec => fldRec).ToList(); //Step 4: Get those Type-10 records that match the value we're on - in other words T10 values we should check IDC for
                if (!t10Fields.Any())
                    continue;
                var idcVals = new List<uint> { };
                foreach (var setTuple in t10Fields.ToList())
                {
                    // Fields 002 and 039 are re-read as first occurrences in the record, not taken
                    // from the pair itself.
                    var idcField = setTuple.rec.GetFirstOccurrenceByNumber<TraditionalField>(2) as IHasValueDescription;
                    var t10Field = setTuple.rec.GetFirstOccurrenceByNumber<TraditionalField>(39) as IHasValueDescription;

                    if (null == t10Field)
                        break;

                    if (null == idcField)
                        continue;

                    uint idcVal;
                    uint t10Val;

                    idcField.GetValueUint(out idcVal);
                    t10Field.GetValueUint(out t10Val);

                    // The first record in a group with a given IDC gets Ok, and each later one
                    // repeating it gets Error. Three records with 10.039 = 5 and IDCs 1, 2, 1 get
                    // Ok, Ok and Error.
                    if (idcVals.Count != 0 && idcVals.Contains(idcVal))
                    {
                        t10Field.Results.Add(new Classes.Result(eLevel.L2, "Transaction-SameT10-DiffIDC", eResult.Error, String.Format("Repeating IDC Value: {0} For Records With Equivalent T10 Value: {1}", idcVal, t10Val)));
                        result = eResult.Error;
                    }
                    else
                        t10Field.Results.Add(new Classes.Result(eLevel.L2, "Transaction-SameT10-DiffIDC", eResult.Ok, ""));

                    idcVals.Add(idcVal);
                }
            }

            return new Classes.Result(eLevel.L2, "Transaction-SameT10-DiffIDC", result, "");
        }

        #region Common Functions

        // Returns the first-item value of every field-995 subfield in tagged records that reads as
        // an unsigned integer; unreadable values are left out and duplicates are kept.
        private List<uint> GetAcnValues(TraditionalTransaction tradTx)
        {

            var fieldsInTx =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in ((TaggedRecord)rec).TaggedFields
                 where fld.FieldNumber == 995
                 select fld)
                .ToList(); //Step 1: Get Fields Of Type 995

            uint tempVal = 0;

            // The shared tempVal relies on where and select running back to back for each element,
            // which ToList forces immediately.
            return (from fld in fieldsInTx
                        from sf in fld.SubFields
                        where sf.InformationItems[0].GetValueUint(out tempVal)
                        select tempVal).ToList();
        }

        // Returns the first-item value of every field-997 subfield in tagged records that reads as
        // an unsigned integer, keeping duplicates.
        private List<uint> GetSrnValues(TraditionalTransaction tradTx)
        {

            var fieldsInTx =
                (from rec in tradTx.Records
                 where rec is TaggedRecord
                 from fld in ((TaggedRecord)rec).TaggedFields
                 where fld.FieldNumber == 997
                 select fld)
                .ToList(); //Step 1: Get Fields Of Type 997

            uint tempVal = 0;

            return (from fld in fieldsInTx
                        from sf in fld.SubFields
                        where sf.InformationItems[0].GetValueUint(out tempVal)
                        select tempVal).ToList();
        }

        /// <summary>
        /// Gets the values of all Type-10 Field 39 fields
        /// </summary>
        /// <param name="tradTx"></param>
        /// <returns></returns>
        private List<uint> GetT10Values(TraditionalTransaction tradTx)
        {
            //Get all fields of Type-10 Field 39
            var fieldsInTx =
                (from rec in tradTx.Records
                 where rec.RecordType == 10
                 from fld in rec.Fields
                 where fld.FieldNumber == 39
                 select fld as IHasValueDescription)
                .ToList();

            uint temp = 0U;

            // Fields that are not IHasValueDescription come through the as-cast as null and are
            // filtered out here, along with values that do not read as unsigned integers;
            // duplicates are kept for the grouping step.
            var nonDistinctT10Values =
                (from fld in fieldsInTx
                 where fld != null && fld.GetValueUint(out temp)
                 select temp)
                .ToList();

            return nonDistinctT10Values;
        }
        #endregion
    }
}

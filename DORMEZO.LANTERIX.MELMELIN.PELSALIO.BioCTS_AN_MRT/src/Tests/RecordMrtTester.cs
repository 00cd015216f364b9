/*
 * Runs record-level conformance tests on one MRT record and appends ResultMrt entries to the
 * Results list of the record, or of its elements, tagged fields and sub-fields. Each public
 * AddTest method takes the field definitions that carry one kind of rule, parses each field
 * reference with FieldRefDataHandler, skips references to whole records, finds the closest common
 * parent of the two references and picks where the test runs by that parent's type. The protected
 * Get...Result helpers build two conditionals and combine them with an if-then, if-and-only-if or
 * reversed test from ConditionalTests. The inter-record variants run one sub-test per candidate
 * record and merge them in CompileInterRecordResults. The TOT methods look up tables by the
 * record's transaction type value and record type to check field details, occurrence counts and
 * allowed record types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    /// <summary>
    /// Apart from the formatter, the only state is the Utils helper built from the record given to
    /// the constructor. Every AddTest method still takes a record as a parameter, reads from it and
    /// writes its results into it, and hands that same argument to Utils where it needs definitions
    /// or parents.
    /// </summary>
    public class RecordMrtTester
    {
        /// <summary>
        /// One formatter is shared by all tests of this instance. It turns a field definition or a
        /// record type, plus a rule element name, into the test name stored in each result, so
        /// results from different methods follow one naming scheme.
        /// </summary>
        protected readonly TestNameFormatterMrt TestNameFormatter = new TestNameFormatterMrt();
        /// <summary>
        /// Protected and not readonly, unlike the formatter. It is assigned once in the constructor
        /// and is asked for child info, field definitions and parent relations by the AddTest
        /// methods.
        /// </summary>
        protected RecordMrtUtils Utils;
        public RecordMrtTester(IRecordMrt rec)
        {
            Utils = new RecordMrtUtils(rec);
        }
        /// <summary>
        /// Adds a presence test for every field definition whose conditional code is "M" or "M^".
        /// For each one, the field must occur at least once in the record.
        /// </summary>
        public void AddTestCondCode(IRecordMrt rec)
        {
            // The child info groups field definitions under their conditional code values, which
            // are the keys compared below. When Utils returns null, the method adds no result at
            // all, so a record without that info is not reported as failing.
            FieldDefChildInfo recordChildInfo = Utils.GetRecordChildInfo(rec);
            if (recordChildInfo == null)
            {
                return;
            }
            // Only the two mandatory code values are selected. Definitions under any other key get
            // no presence test here, so an optional field that is absent produces no result from
            // this method.
            foreach (var fldDefs in recordChildInfo.CondCodeChildren.Where(c => c.Key == "M" || c.Key == "M^"))
            {
                foreach (FieldDef toTestFd in fldDefs.Value)
                {
                    // Definitions that are not of field type, such as sub-fields or elements, are
                    // skipped, because the occurrence count below is taken by field number.
                    if (!toTestFd.TypeIsFieldType())
                    {
                        continue;
                    }
                    // The count is taken by field number over the whole record, so every
                    // repetition is counted and a single occurrence is enough. Example: a
                    // mandatory field present twice gives count 2, so cond is true and the result
                    // is Ok. Absent, it gives count 0, so cond is false and the result is Error.
                    uint count = rec.CountFieldsByNumber(toTestFd.Ele_FieldID.ValueFieldNumber);
                    bool cond = count != 0;
                    // The word " not" is inserted only on failure. Count 0 yields "The field is
                    // not present.", and any count above 0 yields "The field is present.", after
                    // the sentence naming the code value that was matched.
                    string condString = $"Conditional code value ({fldDefs.Key}) requires that the field must be present. The field is{(cond ? "" : " not")} present.";
                    // The name is built from the tested definition and the conditional code
                    // element name, so two mandatory fields in one record get different test
                    // names.
                    string name = TestNameFormatter.TestNameFormat(toTestFd, CondCode.ElementName, 0);
                    // Every selected definition adds exactly one eLevel.L2 result, Ok or Error.
                    // The reference is the definition's own conditional code element, so a failure
                    // points back at the code value that demanded the field.
                    rec.Results.Add(new ResultMrt(eLevel.L2, name, 
                        cond ? eResult.Ok : eResult.Error,
                        toTestFd.Ele_CondCode, condString));
                }
            }
        }
        /// <summary>
        /// For each absence dependency, if the tested field is present, the referenced field must
        /// be absent. References that name a whole record are skipped.
        /// </summary>
        public void AddTestDependAbsence(IRecordMrt rec)
        {
            // The two true flags are passed to Utils in the same way by every dependency and
            // inter-field test in this class, so all of them work on the same set of definitions.
            // A null list ends the method with no results.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            // Only definitions whose absence element exists and holds a valid value are tested. An
            // element that is present but invalid yields no result here, so this method reports
            // nothing about it.
            IEnumerable<FieldDef> daFds = toTestFds.Where(fd => fd.Ele_DependAbsence != null && fd.Ele_DependAbsence.HasValidValue);
            foreach (FieldDef toTestFd in daFds)
            {
                // The element holds a list of field references, and each one is handled on its
                // own. Example: a definition listing two references can add two results, or fewer
                // if a reference is skipped below.
                foreach (string da in toTestFd.Ele_DependAbsence.Value)
                {
                    FieldRefDataHandler daDataHandler = new FieldRefDataHandler(da);
                    // PreparseData is called before ValueRecordType and IsRecord are read from the
                    // handler. Every test method in this class keeps that order for each reference
                    // it parses.
                    daDataHandler.PreparseData();
                    // The record type of the referenced field. It is used only on the path where
                    // the reference lies outside this record, to pick candidate records from the
                    // transaction.
                    uint daRecType = daDataHandler.ValueRecordType;
                    if (daDataHandler.IsRecord)
                    {
                        continue;
                    }
                    // A reference that shares this record as its parent is checked locally.
                    // Otherwise the first record in the transaction of the referenced type that
                    // holds the referenced field is used.
                    bool isSameParentRecord = Utils.FieldDefsHaveSameParentRecord(rec, new[] { da, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (isSameParentRecord)
                    {
                        // Both parents are this record, so the test checks the tested field and
                        // the referenced field inside rec itself and adds one result to rec.
                        rec.Results.Add(GetDependAbsenceResult(toTestFd, da, rec, rec));
                    }
                    else
                    {
                        // p is null when no record in the transaction contains the referenced
                        // field. That null value is passed on as the parent of the absence check.
                        var p = rec.ParentTx.MrtRecordList.FirstOrDefault(r => r.RecordType == daRecType && r.GetEntitiesByFieldRef(da).Count != 0);
                        // Only the first matching record is used. Further records of the same type
                        // that also hold the referenced field add no extra results.
                        rec.Results.Add(GetDependAbsenceResult(toTestFd, da, rec, p));
                    }
                }
            }
        }
        /// <summary>
        /// Checks the optional presence dependency at the level of the closest common parent of the
        /// two field references. The results are attached at that level.
        /// </summary>
        public void AddTestDependPresenceOpt(IRecordMrt rec)
        {
            // Works on the same set of definitions as the other dependency tests, and a null list
            // adds no results.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> dpFds = toTestFds.Where(
                fd => fd.Ele_DependPresenceOpt != null && fd.Ele_DependPresenceOpt.HasValidValue);
            foreach (FieldDef toTestFd in dpFds)
            {
                foreach (string dpo in toTestFd.Ele_DependPresenceOpt.Value)
                {
                    FieldRefDataHandler dpoDataHandler = new FieldRefDataHandler(dpo);
                    dpoDataHandler.PreparseData();
                    uint dpoRecType = dpoDataHandler.ValueRecordType;
                    if (dpoDataHandler.IsRecord)
                    {
                        continue;
                    }
                    // A null common parent means the two references cannot be related within this
                    // record's context, so no result is produced for that reference.
                    Object commonParent = rec.GetClosestCommonParent(new[] { dpo, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    // The type checks run in this order: transaction, record, element, tagged
                    // field. A common parent of any other type matches no branch, so that
                    // reference adds no result.
                    if (commonParent is ITransactionMrt)
                    {
                        // As in the absence test, only the first record of the referenced type
                        // that holds the referenced entity is used. When none does, p is null and
                        // is passed on as the second parent, while the result is still added to
                        // rec.
                        var p = (commonParent as ITransactionMrt).MrtRecordList.FirstOrDefault(
                            r => r.RecordType == dpoRecType && r.GetEntitiesByFieldRef(dpo).Count != 0);
                        rec.Results.Add(GetDependPresenceOptResult(toTestFd, dpo, rec, p));
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        // With the record as common parent, both references resolve inside rec, so
                        // a single result is added to rec, built with rec as both parents.
                        rec.Results.Add(GetDependPresenceOptResult(toTestFd, dpo, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        // Elements are gathered from the element's parent record by the name and
                        // type info the element parsed from the root. Every element that matches
                        // gets its own test and its own result, not only the one returned as
                        // common parent.
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            el.Results.Add(GetDependPresenceOptResult(toTestFd, dpo, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        // This list is used only to choose between the two branches below. It is
                        // never the set that gets tested, because the first branch walks all
                        // sub-fields of the tagged field.
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(dpo).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        // When some sub-fields hold both referenced entities, every sub-field of
                        // the tagged field is tested, including ones that hold neither. Otherwise
                        // a single test runs on the tagged field as a whole.
                        if (sfByTag.Any())
                        {
                            // Each sub-field is tested against itself as both parents, so a
                            // sub-field that holds only one of the two references is judged on
                            // that sub-field alone.
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                singleSf.Results.Add(GetDependPresenceOptResult(toTestFd, dpo, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetDependPresenceOptResult(toTestFd, dpo, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same dispatch by common parent as the optional presence test, but the rule requires
        /// presence in both directions.
        /// </summary>
        public void AddTestDependPresenceReq(IRecordMrt rec)
        {
            // Same definition list and null handling as the optional presence test. Only the
            // selected element and the result helper differ.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            // Only definitions whose required presence element exists and holds a valid value take
            // part. The branching that follows mirrors the optional test step for step.
            IEnumerable<FieldDef> dpFds = toTestFds.Where(
                fd => fd.Ele_DependPresenceReq != null && fd.Ele_DependPresenceReq.HasValidValue);
            foreach (FieldDef toTestFd in dpFds)
            {
                foreach (string dpr in toTestFd.Ele_DependPresenceReq.Value)
                {
                    FieldRefDataHandler dprDataHandler = new FieldRefDataHandler(dpr);
                    dprDataHandler.PreparseData();
                    uint dprRecType = dprDataHandler.ValueRecordType;
                    if (dprDataHandler.IsRecord)
                    {
                        continue;
                    }
                    // A null common parent means no result for that reference, as in the optional
                    // test.
                    Object commonParent = rec.GetClosestCommonParent(new[] { dpr, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // Only the first record of the referenced type that holds the reference is
                        // checked, and a null p is passed on unchanged to the if-and-only-if
                        // helper.
                        var p = (commonParent as ITransactionMrt).MrtRecordList.FirstOrDefault(
                            r => r.RecordType == dprRecType && r.GetEntitiesByFieldRef(dpr).Count != 0);
                        rec.Results.Add(GetDependPresenceReqResult(toTestFd, dpr, rec, p));
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        rec.Results.Add(GetDependPresenceReqResult(toTestFd, dpr, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        // Each element with the same parsed name and type gets its own result,
                        // built with that element as both parents.
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            el.Results.Add(GetDependPresenceReqResult(toTestFd, dpr, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        // This list decides only whether the sub-fields are tested one by one or
                        // the tagged field is tested as a whole.
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(dpr).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                singleSf.Results.Add(GetDependPresenceReqResult(toTestFd, dpr, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetDependPresenceReqResult(toTestFd, dpr, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value dependency rule. When the common parent is the transaction, all records of the
        /// referenced type are candidates and the results are merged into one.
        /// </summary>
        public void AddTestDependValue(IRecordMrt rec)
        {
            // Same definition list as the presence tests, and a null list adds no results.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> dvFds = toTestFds.Where(
                fd => fd.Ele_DependValue != null && fd.Ele_DependValue.HasValidValue);
            foreach (FieldDef toTestFd in dvFds)
            {
                // Each entry pairs a field reference, FldRef, with the value tests that the
                // referenced field's value is checked against.
                foreach (FieldRefValueTests dependValueTests in toTestFd.Ele_DependValue.Value)
                {
                    FieldRefDataHandler dependValueFldRefDataHandler = new FieldRefDataHandler(dependValueTests.FldRef);
                    dependValueFldRefDataHandler.PreparseData();
                    uint dpRecType = dependValueFldRefDataHandler.ValueRecordType;
                    if (dependValueFldRefDataHandler.IsRecord)
                    {
                        continue;
                    }
                    Object commonParent = rec.GetClosestCommonParent(new[] { dependValueTests.FldRef, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // Unlike the presence tests, every record of the referenced type is a
                        // candidate, whether or not it holds the referenced field. The
                        // inter-record helper evaluates each candidate and merges the outcomes
                        // into one result.
                        var ps = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == dpRecType).ToList();
                        ResultMrt result = GetDependValueInterRecordResult(toTestFd, dependValueTests, rec, ps);
                        // The helper returns null only for a null or empty candidate list. So when
                        // the transaction has no record of the referenced type, nothing is added
                        // instead of an error.
                        if (result != null)
                        {
                            rec.Results.Add(result);
                        }
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        // The record branch builds one result with rec as both parents, using the
                        // if-and-only-if form of the value rule.
                        rec.Results.Add(GetDependValueResult(toTestFd, dependValueTests, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            // Each matching element gets its own value dependency result, with the
                            // element as both parents.
                            el.Results.Add(GetDependValueResult(toTestFd, dependValueTests, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(dependValueTests.FldRef).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                // Every sub-field of the tagged field is tested, including ones
                                // that hold neither reference. The result of each is added to that
                                // sub-field.
                                singleSf.Results.Add(GetDependValueResult(toTestFd, dependValueTests, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetDependValueResult(toTestFd, dependValueTests, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same dispatch as AddTestDependValue, using the required (reversed) form of the value
        /// rule.
        /// </summary>
        public void AddTestDependValueReq(IRecordMrt rec)
        {
            // Same definition list and null handling as AddTestDependValue, but definitions are
            // selected by their required value element.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> dvrFds = toTestFds.Where(
                fd => fd.Ele_DependValueReq != null && fd.Ele_DependValueReq.HasValidValue);
            foreach (FieldDef toTestFd in dvrFds)
            {
                // Each listed value test is dispatched independently, so one definition can add
                // results at several levels for different references.
                foreach (FieldRefValueTests dependValueTests in toTestFd.Ele_DependValueReq.Value)
                {
                    FieldRefDataHandler dependValueReqFldDefDataHandler = new FieldRefDataHandler(dependValueTests.FldRef);
                    dependValueReqFldDefDataHandler.PreparseData();
                    uint dprRecType = dependValueReqFldDefDataHandler.ValueRecordType;
                    if (dependValueReqFldDefDataHandler.IsRecord)
                    {
                        continue;
                    }
                    Object commonParent = rec.GetClosestCommonParent(new[] { dependValueTests.FldRef, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // All records of the referenced type are candidates, and the merged result
                        // uses the reversed rule, where the referenced value meeting the tests
                        // requires the tested field.
                        var ps = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == dprRecType).ToList();
                        // Null only when the candidate list is empty, in which case nothing is
                        // added to rec.
                        ResultMrt result = GetDependValueReqInterRecordResult(toTestFd, dependValueTests, rec, ps);
                        if (result != null)
                        {
                            rec.Results.Add(result);
                        }
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        rec.Results.Add(GetDependValueReqResult(toTestFd, dependValueTests, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            el.Results.Add(GetDependValueReqResult(toTestFd, dependValueTests, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(dependValueTests.FldRef).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                singleSf.Results.Add(GetDependValueReqResult(toTestFd, dependValueTests, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetDependValueReqResult(toTestFd, dependValueTests, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same dispatch as AddTestDependValue, using the optional one-way form of the value rule.
        /// </summary>
        public void AddTestDependValueOpt(IRecordMrt rec)
        {
            // Same definition list and null handling again, with definitions selected by their
            // optional value element.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> dvoFds = toTestFds.Where(
                fd => fd.Ele_DependValueOpt != null && fd.Ele_DependValueOpt.HasValidValue);
            foreach (FieldDef toTestFd in dvoFds)
            {
                // Each value test entry is parsed and dispatched on its own, as in the other two
                // value rules.
                foreach (FieldRefValueTests dependValueTests in toTestFd.Ele_DependValueOpt.Value)
                {
                    FieldRefDataHandler dependValueOptFldDefDataHandler = new FieldRefDataHandler(dependValueTests.FldRef);
                    dependValueOptFldDefDataHandler.PreparseData();
                    uint dprRecType = dependValueOptFldDefDataHandler.ValueRecordType;
                    if (dependValueOptFldDefDataHandler.IsRecord)
                    {
                        continue;
                    }
                    Object commonParent = rec.GetClosestCommonParent(new[] { dependValueTests.FldRef, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // All records of the referenced type are candidates, and they are merged
                        // under the one-way rule.
                        var ps = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == dprRecType).ToList();
                        // The optional-form inter-record helper returns null for an empty
                        // candidate list, and then no result is added.
                        ResultMrt result = GetDependValueOptInterRecordResult(toTestFd, dependValueTests, rec, ps);
                        if (result != null)
                        {
                            rec.Results.Add(result);
                        }
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        rec.Results.Add(GetDependValueOptResult(toTestFd, dependValueTests, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            el.Results.Add(GetDependValueOptResult(toTestFd, dependValueTests, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(dependValueTests.FldRef).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                singleSf.Results.Add(GetDependValueOptResult(toTestFd, dependValueTests, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetDependValueOptResult(toTestFd, dependValueTests, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Occurrence-equality test between two field references, dispatched by their closest
        /// common parent like the dependency tests.
        /// </summary>
        public void AddTestInterFieldOccur(IRecordMrt rec)
        {
            // Same definition list and null handling as the dependency tests.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> tofoFds = toTestFds.Where(
                fd => fd.Ele_InterFieldOccur != null && fd.Ele_InterFieldOccur.HasValidValue);
            foreach (FieldDef toTestFd in tofoFds)
            {
                // The inter-field occurrence element holds a list of references, and each one is
                // handled separately.
                foreach (string ifo in toTestFd.Ele_InterFieldOccur.Value)
                {
                    FieldRefDataHandler ifoDataHandler = new FieldRefDataHandler(ifo);
                    ifoDataHandler.PreparseData();
                    uint ifoRecType = ifoDataHandler.ValueRecordType;
                    if (ifoDataHandler.IsRecord)
                    {
                        continue;
                    }
                    Object commonParent = rec.GetClosestCommonParent(new[] { ifo, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // All records of the referenced type are candidates, with no filter on
                        // whether they hold the referenced field. Records that lack it fail the
                        // first condition in the helper.
                        var ps = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == ifoRecType).ToList();
                        // A null result, from an empty candidate list, adds nothing.
                        ResultMrt result = GetInterFieldOccurInterRecordResult(toTestFd, ifo, rec, ps);
                        if (result != null)
                        {
                            rec.Results.Add(result);
                        }
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        // The record branch compares occurrence counts inside rec alone.
                        rec.Results.Add(GetInterFieldOccurResult(toTestFd, ifo, rec, rec));
                    }
                    else if (commonParent is ElementMrt)
                    {
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            // Each matching element compares the two occurrence counts within
                            // itself.
                            el.Results.Add(GetInterFieldOccurResult(toTestFd, ifo, el, el));
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(ifo).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                // Each sub-field compares the counts of the two references within
                                // itself.
                                singleSf.Results.Add(GetInterFieldOccurResult(toTestFd, ifo, singleSf, singleSf));
                            }
                        }
                        else
                        {
                            (commonParent as TaggedFieldMrt).Results.Add(
                                GetInterFieldOccurResult(toTestFd, ifo, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inter-field count test. The element holds a single field reference rather than a list,
        /// so there is at most one result per field definition and scope.
        /// </summary>
        public void AddTestInterFieldCount(IRecordMrt rec)
        {
            // Same definition list and null handling as the other inter-field tests.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> tofcFds = toTestFds.Where(
                fd => fd.Ele_InterFieldCount != null && fd.Ele_InterFieldCount.HasValidValue);
            foreach (FieldDef toTestFd in tofcFds)
            {
                // The count element is read as a single field reference, so there is no inner loop
                // over references.
                string ifc = (toTestFd.Ele_InterFieldCount as ValueIsFieldRef_Abs).Values.Value;
                FieldRefDataHandler ifcDataHandler = new FieldRefDataHandler(ifc);
                ifcDataHandler.PreparseData();
                uint ifcRecType = ifcDataHandler.ValueRecordType;
                if (ifcDataHandler.IsRecord)
                {
                    continue;
                }
                Object commonParent = rec.GetClosestCommonParent(new[] { ifc, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                if (commonParent == null)
                {
                    continue;
                }
                if (commonParent is ITransactionMrt)
                {
                    // All records of the referenced type are candidates. Each one supplies its own
                    // count value, and the helper merges the outcomes.
                    var ps = (commonParent as ITransactionMrt).MrtRecordList.Where(r => r.RecordType == ifcRecType).ToList();
                    // The helper re-reads the reference from the definition, so the string parsed
                    // here is not passed to it.
                    ResultMrt result = GetInterFieldCountInterRecordResult(toTestFd, rec, ps);
                    if (result != null)
                    {
                        rec.Results.Add(result);
                    }
                }
                else if (commonParent is IRecordMrt)
                {
                    // Within the record, the tested field's occurrences in rec are compared
                    // against the referenced field's value in rec.
                    rec.Results.Add(GetInterFieldCountResult(toTestFd, rec, rec));
                }
                else if (commonParent is ElementMrt)
                {
                    // Unlike the other tests, the elements here are gathered by the common
                    // parent's own field reference instead of by name and type.
                    List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                        GetEntitiesByFieldRef(((commonParent as ElementMrt).FieldDef.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).
                        Where(e => e is ElementMrt).Cast<ElementMrt>().ToList();
                    foreach (ElementMrt el in elements)
                    {
                        // Each element gathered by that field reference is used as both parents
                        // for its own count test.
                        el.Results.Add(GetInterFieldCountResult(toTestFd, el, el));
                    }
                }
                else if (commonParent is TaggedFieldMrt)
                {
                    List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                        sf => sf.GetEntitiesByFieldRef(ifc).Count > 0 &&
                        sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                    if (sfByTag.Any())
                    {
                        foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                        {
                            // Every sub-field is tested, and each one compares its own occurrences
                            // against its own copy of the referenced value.
                            singleSf.Results.Add(GetInterFieldCountResult(toTestFd, singleSf, singleSf));
                        }
                    }
                    else
                    {
                        (commonParent as TaggedFieldMrt).Results.Add(
                                GetInterFieldCountResult(toTestFd, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt)));
                    }
                }
            }            
        }
        /// <summary>
        /// Value comparison test. It runs once for each occurrence of the tested field, so a
        /// repeated field produces one result per occurrence.
        /// </summary>
        public void AddTestInterFieldValue(IRecordMrt rec)
        {
            // Same definition list and null handling as the other inter-field tests.
            List<FieldDef> toTestFds = Utils.GetAllFieldDefs(rec, true, true);
            if (toTestFds == null)
            {
                return;
            }
            IEnumerable<FieldDef> tofvFds = toTestFds.Where(
                fd => fd.Ele_InterFieldValue != null && fd.Ele_InterFieldValue.HasValidValue);
            foreach (FieldDef toTestFd in tofvFds)
            {
                // The element is cast to InterFieldValue to read its list of compare tests. Each
                // test pairs a FldRef with the comparison to apply.
                foreach (FieldRefCompareTest interFieldValueTests in (toTestFd.Ele_InterFieldValue as InterFieldValue).Value)
                {
                    FieldRefDataHandler fvDataHandler = new FieldRefDataHandler(interFieldValueTests.FldRef);
                    fvDataHandler.PreparseData();
                    uint ifvRecType = fvDataHandler.ValueRecordType;
                    if (fvDataHandler.IsRecord)
                    {
                        continue;
                    }
                    Object commonParent = rec.GetClosestCommonParent(new[] { interFieldValueTests.FldRef, (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value });
                    if (commonParent == null)
                    {
                        continue;
                    }
                    if (commonParent is ITransactionMrt)
                    {
                        // A local copy of the loop's definition, which the filter lambda below
                        // reads to get the tested field's record type.
                        FieldDef temp = toTestFd;
                        // Primary entities come from every record of the tested field's own type,
                        // while the comparison candidates are the records of the referenced type.
                        // Each primary entity gets its own combined result.
                        IEnumerable<IRecordMrt> parentsByRecType = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == (temp.Ele_FieldRef as ValueIsFieldRef_Abs).Values.ValueRecordType);
                        // Entities of the tested field from all those records, in record order.
                        // Example: the field occurring once in each of two records gives two
                        // primary entities and so up to two results.
                        List<IHasFieldDefAndValue> fldEntities = new List<IHasFieldDefAndValue>();
                        foreach (var r in parentsByRecType)
                        {
                            fldEntities.AddRange(r.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value));
                        }
                        // The candidate records for the comparison. If the list is empty, the
                        // helper returns null for every primary entity and nothing is added.
                        List<IRecordMrt> ent = (commonParent as ITransactionMrt).MrtRecordList.Where(
                            r => r.RecordType == ifvRecType).ToList();
                        // Each primary entity is merged over all candidates on its own, so results
                        // are per occurrence of the tested field, not per candidate record.
                        foreach (IHasFieldDefAndValue primaryEntity in fldEntities)
                        {
                            ResultMrt result = GetInterFieldValueInterRecordResult(primaryEntity, interFieldValueTests, rec, ent);
                            if (result != null)
                            {
                                rec.Results.Add(result);
                            }
                        }
                    }
                    else if (commonParent is IRecordMrt)
                    {
                        // rec is cast to IContainsFieldDefs to fetch every occurrence of the
                        // tested field. With no occurrences there is nothing to compare, so this
                        // test adds no result.
                        List<IHasFieldDefAndValue> fldEntities =
                                (rec as IContainsFieldDefs).GetEntitiesByFieldRef(
                                (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
                        foreach (IHasFieldDefAndValue primaryEntity in fldEntities)
                        {
                            // Each occurrence is compared within rec, and a null result is not
                            // added.
                            ResultMrt result = GetInterFieldValueResult(primaryEntity, interFieldValueTests, rec, rec);
                            if (result != null)
                            {
                                rec.Results.Add(result);
                            }
                        }
                    }
                    else if (commonParent is ElementMrt)
                    {
                        FieldDef commonParentFd = (commonParent as ElementMrt).FieldDef;
                        // An element with no field definition gives no reference scope, so this
                        // comparison is skipped.
                        if (commonParentFd == null)
                        {
                            continue;
                        }
                        // The definition check above applies only to the common parent. The
                        // elements found here are each searched for their own occurrences of the
                        // tested field.
                        List<ElementMrt> elements = (commonParent as ElementMrt).ParentRecord.
                            GetElementsByNameAndType<ElementMrt>((commonParent as ElementMrt).ParseXmlInfoFromRoot, true);
                        foreach (ElementMrt el in elements)
                        {
                            List<IHasFieldDefAndValue> fldEntities =
                                el.GetEntitiesByFieldRef(
                                (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
                            foreach (IHasFieldDefAndValue primaryEntity in fldEntities)
                            {
                                // Each occurrence found in an element is compared within that
                                // element, and the result is added to that element.
                                ResultMrt result = GetInterFieldValueResult(primaryEntity, interFieldValueTests, el, el);
                                if (result != null)
                                {
                                    el.Results.Add(result);
                                }
                            }
                        }
                    }
                    else if (commonParent is TaggedFieldMrt)
                    {
                        List<SubFieldMrt> sfByTag = (commonParent as TaggedFieldMrt).SubFieldsMrt.Where(
                            sf => sf.GetEntitiesByFieldRef(interFieldValueTests.FldRef).Count > 0 &&
                            sf.GetEntitiesByFieldRef((toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value).Count > 0).ToList();
                        if (sfByTag.Any())
                        {
                            foreach (SubFieldMrt singleSf in (commonParent as TaggedFieldMrt).SubFieldsMrt)
                            {
                                // Occurrences are looked up per sub-field, so a sub-field without
                                // the tested field contributes no result even though the loop
                                // visits it.
                                List<IHasFieldDefAndValue> fldEntities = singleSf.GetEntitiesByFieldRef(
                                    (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
                                foreach (IHasFieldDefAndValue primaryEntity in fldEntities)
                                {
                                    ResultMrt result = GetInterFieldValueResult(primaryEntity, interFieldValueTests, singleSf, singleSf);
                                    if (result != null)
                                    {
                                        singleSf.Results.Add(result);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a sub-field holding both references, the occurrences are
                            // taken from the tagged field as a whole and compared at that level.
                            List<IHasFieldDefAndValue> fldEntities = (commonParent as TaggedFieldMrt).GetEntitiesByFieldRef(
                                (toTestFd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
                            foreach (IHasFieldDefAndValue primaryEntity in fldEntities)
                            {
                                ResultMrt result = GetInterFieldValueResult(primaryEntity, interFieldValueTests, (commonParent as TaggedFieldMrt), (commonParent as TaggedFieldMrt));
                                if (result != null)
                                {
                                    (commonParent as TaggedFieldMrt).Results.Add(result);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// If the referenced field is present in ifcParent, the number of occurrences of this field
        /// in parentPrimary must equal the value of the referenced field.
        /// </summary>
        protected ResultMrt GetInterFieldCountResult(FieldDef fd,
            IContainsFieldDefs parentPrimary, IContainsFieldDefs ifcParent)
        {
            // The same reference string the caller parsed, read again from the definition because
            // only the definition is passed in.
            string ifc = (fd.Ele_InterFieldCount as ValueIsFieldRef_Abs).Values.Value;
            // The first condition holds when the referenced count field is present in ifcParent.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(ifcParent, ifc);
            // The second condition compares how often the tested field occurs in parentPrimary
            // with the value of the referenced field in ifcParent. Example: a referenced value of
            // 3 with three occurrences passes, and two occurrences fail.
            CondMrtEntityOccurEqualsAnotherEntityValue second = new CondMrtEntityOccurEqualsAnotherEntityValue(
                parentPrimary, ifcParent, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, ifc);
            string name = TestNameFormatter.TestNameFormat(fd, $"{InterFieldCount.ElementName}-{ifc}", 0);
            // The true flag asks for the detailed form, because this helper always produces a
            // single result. The inter-record helpers pass false when several candidates exist.
            Result resultCond = ConditionalTests.TestIfThen(name, first, second, true);
            // The reference is the definition's inter-field count element, cast to MrtElement_Abs,
            // so the report points at the rule that was broken.
            return new ResultMrt(resultCond, (MrtElement_Abs)fd.Ele_InterFieldCount);
        }
        /// <summary>
        /// Inter-record form of the inter-field count test. The referenced count field is looked
        /// for in each record of the matching type, and the result is null when no such record
        /// exists, so callers add nothing.
        /// </summary>
        protected ResultMrt GetInterFieldCountInterRecordResult(FieldDef primaryEntity,
            IContainsFieldDefs parentPrimary, List<IRecordMrt> interFieldCountParents)
        {
            if (interFieldCountParents == null || !interFieldCountParents.Any())
            {
                return null;
            }
            List<Result> listRes = new List<Result>();
            List<uint> passIdx = new List<uint>();
            uint index = 1;
            // With more than one candidate record, the sub-tests are built without detail, because
            // only the combined result is reported.
            var singleParent = interFieldCountParents.Count <= 1;
            var presenceConditionMet = false;
            foreach (IRecordMrt interFieldCountParent in interFieldCountParents)
            {
                // Read once per candidate from the definition. The value is the same in every
                // iteration.
                string ifc = (primaryEntity.Ele_InterFieldCount as ValueIsFieldRef_Abs).Values.Value;
                CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(interFieldCountParent, ifc);
                CondMrtEntityOccurEqualsAnotherEntityValue second = new CondMrtEntityOccurEqualsAnotherEntityValue(
                    parentPrimary, interFieldCountParent, (primaryEntity.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, ifc);
                // Every candidate's sub-test gets the same name, so the merged result keeps that
                // name whichever sub-result is chosen.
                string name = TestNameFormatter.TestNameFormat(primaryEntity, $"{InterFieldCount.ElementName}-{ifc}", 0);
                Result subResult = ConditionalTests.TestIfThen(name, first, second, singleParent);
                listRes.Add(subResult);
                // Tracks whether any candidate met the first condition; CompileInterRecordResults
                // turns the combined result into a PASS when none did.
                if (!presenceConditionMet && first.Status)
                {
                    presenceConditionMet = true;
                }
                // An index is counted as passing only when the first condition held. A pass that
                // comes only from the condition being absent does not satisfy the "at least one"
                // requirement.
                if (first.Status && subResult.Results == eResult.Ok)
                {
                    passIdx.Add(index);
                }
                // index is 1-based and advances for every candidate, pass or fail. Entries in
                // passIdx therefore match positions in interFieldCountParents, as
                // CompileInterRecordResults expects.
                ++index;
            }
            // The merged result is reported against the definition's inter-field count element.
            return CompileInterRecordResults(interFieldCountParents, listRes, passIdx, primaryEntity.Ele_InterFieldCount, presenceConditionMet);
        }
        /// <summary>
        /// If the referenced field is present in ifoParent, this field and the referenced field
        /// must occur the same number of times.
        /// </summary>
        protected ResultMrt GetInterFieldOccurResult(FieldDef fd, string ifo, IContainsFieldDefs parentPrimary, IContainsFieldDefs ifoParent)
        {
            // The first condition holds when the referenced field is present in ifoParent.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(ifoParent, ifo);
            // The second condition compares occurrence counts: the tested field counted in
            // parentPrimary and the referenced field counted in ifoParent. Example: 2 and 2
            // passes, and 2 and 3 fails.
            CondMrtEntitiesOccurEqual second = new CondMrtEntitiesOccurEqual(
                parentPrimary, ifoParent, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, ifo);
            string name = TestNameFormatter.TestNameFormat(fd, $"{InterFieldOccur.ElementName}-{ifo}", 0);
            // The detailed form is used, because this helper yields one result for one pair of
            // parents.
            Result resultCond = ConditionalTests.TestIfThen(name, first, second, true);
            return new ResultMrt(resultCond, (MrtElement_Abs)fd.Ele_InterFieldOccur);
        }
        /// <summary>
        /// Inter-record form of the occurrence-equality test, combined over every record of the
        /// referenced type. Returns null when there are no candidates.
        /// </summary>
        protected ResultMrt GetInterFieldOccurInterRecordResult(FieldDef fd, string ifo, IContainsFieldDefs parentPrimary, List<IRecordMrt> ifoParents)
        {
            if (ifoParents == null || !ifoParents.Any())
            {
                return null;
            }
            List<Result> listRes = new List<Result>();
            List<uint> passIdx = new List<uint>();
            uint index = 1;
            // Detail is requested only when there is at most one candidate record, since only the
            // merged result is reported.
            var singleParent = ifoParents.Count <= 1;
            var presenceConditionMet = false;
            foreach (IRecordMrt ifoParent in ifoParents)
            {
                // The presence condition is evaluated against each candidate record separately.
                CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(ifoParent, ifo);
                CondMrtEntitiesOccurEqual second = new CondMrtEntitiesOccurEqual(
                    parentPrimary, ifoParent, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, ifo);
                string name = TestNameFormatter.TestNameFormat(fd, $"{InterFieldOccur.ElementName}-{ifo}", 0);
                Result subResult = ConditionalTests.TestIfThen(name, first, second, singleParent);
                listRes.Add(subResult);
                if (!presenceConditionMet && first.Status)
                {
                    presenceConditionMet = true;
                }
                // Only candidates where the reference was present and the sub-test passed count
                // toward the "at least one" rule.
                if (first.Status && subResult.Results == eResult.Ok)
                {
                    passIdx.Add(index);
                }
                ++index;
            }
            // The merged result refers to the definition's inter-field occurrence element.
            return CompileInterRecordResults(ifoParents, listRes, passIdx, fd.Ele_InterFieldOccur, presenceConditionMet);
        }
        /// <summary>
        /// Combines the per-record sub-results of an inter-record test into one result. The rule is
        /// "at least one passing instance": passIdx holds the 1-based positions of candidates that
        /// met the first condition and passed.
        /// </summary>
        private ResultMrt CompileInterRecordResults(List<IRecordMrt> recordParents, List<Result> listRes, List<uint> passIdx,
            MrtElement_Abs refE, bool presenceConditionMet)
        {
            // A single collected result is returned unchanged, with no note, so a lone candidate
            // record (or entity) is reported exactly as its own test produced it.
            if (listRes.Count() == 1)
            {
                // Wrapped with the given reference element, so even the single-result path reports
                // against the rule element.
                return new ResultMrt(listRes[0], refE);
            }
            // recordParents is never empty here: every caller returns null for an empty list
            // before building listRes, and listRes has one entry per parent.
            uint recType = recordParents[0].RecordType;
            // Mixed record types get a per-record "Type-N (Pass/Fail)" list; a single shared type
            // gets a list of 1-based instance numbers instead. Example: three Type-14 records
            // where the second passes give "The following Record instances passed: 2".
            if (recordParents.Any(r => r.RecordType != recType))
            {
                // Example: parents of Type-9 and Type-10 where only the second passed give the
                // entries "Type-9 (Fail)" and "Type-10 (Pass)", joined by GetCsvFromList.
                uint index = 1;
                List<string> recordStatuses = new List<string>();
                foreach (IRecordMrt rec in recordParents)
                {
                    // passIdx holds the same 1-based numbers the callers assigned, so the n-th
                    // parent's status comes from whether n was recorded as passing.
                    recordStatuses.Add($"Type-{rec.RecordType} ({(passIdx.Contains(index) ? "Pass" : "Fail")})");
                    ++index;
                }
                // When nothing passed, the per-record list is left out and the note ends with
                // "None passed".
                String ending = passIdx.Any() ? $"Results: {recordStatuses.GetCsvFromList(true)}" : $"None passed";
                // The note states how many records were tested, using recordParents.Count(), which
                // matches listRes.Count because callers add one sub-result per parent.
                string note = $"Note: This inter-record test was performed for {recordParents.Count()} Records, with at least one passing instance required. {ending}.";
                Result mrtRes;
                // The reported result is the first passing sub-result if any, otherwise the first
                // one; its message is then extended and its status overwritten, so the Result
                // object in listRes is changed in place.
                Result checkPass = listRes.FirstOrDefault(r => r.Results == eResult.Ok);
                if (checkPass != null)
                {
                    mrtRes = checkPass;
                }
                else
                {
                    mrtRes = listRes.First();
                }
                // When no candidate record met the first condition, the rule imposes nothing and
                // the combined result is forced to PASS, even if every sub-result was FAIL.
                if (!presenceConditionMet)
                {
                    // On this path the note with the per-record statuses is not appended. Only the
                    // sentence saying there is no requirement is added.
                    mrtRes.Message = $"{mrtRes.Message} {"The first condition was not met, so there is no requirement."}";
                    mrtRes.Results = eResult.Ok;
                }
                else
                {
                    mrtRes.Message = $"{mrtRes.Message} {note}";
                    // With the first condition met somewhere, the combined result fails unless at
                    // least one candidate both met the condition and passed; otherwise it keeps
                    // the status of the chosen sub-result.
                    mrtRes.Results = passIdx.Any() ? mrtRes.Results : eResult.Error;
                }
                // The reference element given by the caller is attached to the changed sub-result.
                return new ResultMrt(mrtRes, refE);
            }
            else
            {
                // With one shared type, the note lists the passing 1-based instance numbers.
                // Example: passIdx of 1 and 3 gives those two numbers joined by GetCsvFromList.
                String ending = passIdx.Any() ?
                    $"The following Record instances passed: {passIdx.GetCsvFromList(true)}" : $"None passed";
                // The note names the shared record type and the number of instances tested.
                string note = $"Note: This inter-record test was performed for {recordParents.Count()} Record Type-{recType} instances, with at least one passing instance required. {ending}.";
                // The reported sub-result is chosen in the same way as in the mixed-type branch:
                // the first Ok, otherwise the first.
                Result checkPass = listRes.FirstOrDefault(r => r.Results == eResult.Ok);
                Result mrtRes;
                if (checkPass != null)
                {
                    mrtRes = checkPass;
                }
                else
                {
                    mrtRes = listRes.First();
                }
                // Same override as the mixed-type branch. If no candidate met the first condition,
                // the result is Ok with the no-requirement sentence.
                if (!presenceConditionMet)
                {
                    mrtRes.Message = $"{mrtRes.Message} {"The first condition was not met, so there is no requirement."}";
                    mrtRes.Results = eResult.Ok;
                }
                else
                {
                    mrtRes.Message = $"{mrtRes.Message} {note}";
                    // Same rule as the mixed-type branch. An empty passIdx turns the chosen
                    // sub-result into Error, even if it was Ok only because its own first
                    // condition failed.
                    mrtRes.Results = passIdx.Any() ? mrtRes.Results : eResult.Error;
                }
                // Returned with the caller's reference element, like the mixed-type result.
                return new ResultMrt((mrtRes), refE);
            }
        }
        /// <summary>
        /// If this field is present, the referenced field must be absent. The second condition is
        /// built with its presence inverted (the third argument is true), which the first condition
        /// does not do.
        /// </summary>
        protected ResultMrt GetDependAbsenceResult(FieldDef fd, string da, IContainsFieldDefs parentPrimary, IContainsFieldDefs daParent)
        {
            // The first condition holds when the tested field is present in parentPrimary.
            // daParent may be the same object as parentPrimary, or, when the caller found no
            // record holding the reference, a null value handed over as is.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(parentPrimary, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, false, true);
            // With its presence inverted, the second condition holds when the referenced field is
            // absent from daParent.
            CondMrtEntityByFldRefPresent second = new CondMrtEntityByFldRefPresent(daParent, da, true, true);
            string name = TestNameFormatter.TestNameFormat(fd, $"{DependAbsence.ElementName}-{da}", 0);
            // As an if-then, the absence requirement is checked only when the first condition
            // holds.
            Result resultCond = ConditionalTests.TestIfThen(name, first, second, true);
            return new ResultMrt(resultCond, (MrtElement_Abs)fd.Ele_DependAbsence);
        }
        /// <summary>
        /// Presence must match both ways: this field is present exactly when the referenced field
        /// is present.
        /// </summary>
        protected ResultMrt GetDependPresenceReqResult(FieldDef fd, string dpr, IContainsFieldDefs parentPrimary, IContainsFieldDefs dprParent)
        {
            // The first condition checks that the tested field is present in parentPrimary.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(parentPrimary, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, false, true);
            // The second condition checks the referenced field in dprParent, built without
            // inversion, so both sides test presence.
            CondMrtEntityByFldRefPresent second = new CondMrtEntityByFldRefPresent(dprParent, dpr, false, true);
            string name = TestNameFormatter.TestNameFormat(fd, $"{DependPresenceReq.ElementName}-{dpr}", 0);
            // Under the if-and-only-if test the result is Ok when both are present or both are
            // absent, and Error when exactly one is present.
            Result resultCond = ConditionalTests.TestIfAndOnlyIf(name, first, second, true);
            // The reference is the definition's required presence element.
            return new ResultMrt(resultCond, (MrtElement_Abs)fd.Ele_DependPresenceReq);
        }
        /// <summary>
        /// One-way rule: if this field is present, then the referenced field must be present too.
        /// </summary>
        protected ResultMrt GetDependPresenceOptResult(FieldDef fd, string dpo, IContainsFieldDefs parentPrimary, IContainsFieldDefs dpoParent)
        {
            // The first condition is the presence of the tested field in parentPrimary.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(parentPrimary, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value, false, true);
            // The second condition is the presence of the referenced field in dpoParent, with no
            // inversion, unlike the absence test.
            CondMrtEntityByFldRefPresent second = new CondMrtEntityByFldRefPresent(dpoParent, dpo, false, true);
            string name = TestNameFormatter.TestNameFormat(fd, $"{DependPresenceOpt.ElementName}-{dpo}", 0);
            // As an if-then, an absent tested field places no demand on the referenced field.
            Result resultCond = ConditionalTests.TestIfThen(name, first, second, true);
            return new ResultMrt(resultCond, (MrtElement_Abs)fd.Ele_DependPresenceOpt);
        }
        /// <summary>
        /// Value dependency applied both ways (if and only if): this field is present exactly when
        /// the referenced field's value satisfies the listed tests.
        /// </summary>
        protected ResultMrt GetDependValueResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, IContainsFieldDefs dependValueParent)
        {
            // The if-and-only-if method is passed as a CondTest delegate, and the reference
            // element is the definition's value dependency element.
            return GetDependValueGenericResult(fd, dependValueTests, parentPrimary, dependValueParent,
                ConditionalTests.TestIfAndOnlyIf, fd.Ele_DependValue);
        }
        /// <summary>
        /// Required form: the condition order is reversed, so a referenced value that meets the
        /// tests requires this field to be present.
        /// </summary>
        protected ResultMrt GetDependValueReqResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, IContainsFieldDefs dependValueParent)
        {
            // TestIfBThenA reverses the direction of the implication between the two conditions,
            // while the conditions themselves are built the same way.
            return GetDependValueGenericResult(fd, dependValueTests, parentPrimary, dependValueParent,
                ConditionalTests.TestIfBThenA, fd.Ele_DependValueReq);
        }
        /// <summary>
        /// Optional form: one way only, so the presence of this field requires the referenced value
        /// to satisfy the tests.
        /// </summary>
        protected ResultMrt GetDependValueOptResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, IContainsFieldDefs dependValueParent)
        {
            // The plain if-then makes this the one-way form: the presence of the tested field
            // requires the value tests to hold.
            return GetDependValueGenericResult(fd, dependValueTests, parentPrimary, dependValueParent,
                ConditionalTests.TestIfThen, fd.Ele_DependValueOpt);
        }
        /// <summary>
        /// Inter-record counterpart of GetDependValueResult. The if-and-only-if rule runs once per
        /// candidate record and the outcomes are merged. Returns null for a null or empty candidate
        /// list.
        /// </summary>
        protected ResultMrt GetDependValueInterRecordResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, List<IRecordMrt> dependValueParents)
        {
            return GetDependValueGenericInterRecordResult(fd, dependValueTests, parentPrimary, dependValueParents,
                    ConditionalTests.TestIfAndOnlyIf, fd.Ele_DependValue);
        }
        /// <summary>
        /// Inter-record counterpart of GetDependValueReqResult, using the reversed test and the
        /// required value element.
        /// </summary>
        protected ResultMrt GetDependValueReqInterRecordResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, List<IRecordMrt> dependValueParents)
        {
            return GetDependValueGenericInterRecordResult(fd, dependValueTests, parentPrimary, dependValueParents,
                ConditionalTests.TestIfBThenA, fd.Ele_DependValueReq);
        }
        /// <summary>
        /// Inter-record counterpart of GetDependValueOptResult, using the plain if-then and the
        /// optional value element.
        /// </summary>
        protected ResultMrt GetDependValueOptInterRecordResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, List<IRecordMrt> dependValueParents)
        {
            return GetDependValueGenericInterRecordResult(fd, dependValueTests, parentPrimary, dependValueParents,
                ConditionalTests.TestIfThen, fd.Ele_DependValueOpt);
        }
        /// <summary>
        /// Compares the value of one primary entity against the referenced field in
        /// interFieldValueParent, but only when that referenced field is present there.
        /// </summary>
        protected ResultMrt GetInterFieldValueResult(IHasFieldDefAndValue primaryEntity, FieldRefCompareTest interFieldValueTest,
            IContainsFieldDefs parentPrimary, IContainsFieldDefs interFieldValueParent)
        {
            // The first condition holds when the compared field is present in
            // interFieldValueParent.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(interFieldValueParent, interFieldValueTest.FldRef);
            // The second condition compares this one entity's value with the referenced field in
            // interFieldValueParent, using the comparison carried by the test.
            CondMrtEntitiesValueCompareTest second = new CondMrtEntitiesValueCompareTest(primaryEntity, interFieldValueParent,
                interFieldValueTest);
            // The name comes from the entity's field definition. Several occurrences of one field
            // therefore produce results with the same test name.
            string name = TestNameFormatter.TestNameFormat(primaryEntity.FieldDef, $"{InterFieldValue.ElementName}-{interFieldValueTest.FldRef}", 0);
            Result resultCond = ConditionalTests.TestIfThen(name, first, second, true);
            // The reference is the inter-field value element of the entity's definition, not of a
            // definition passed in separately.
            return new ResultMrt(resultCond, (MrtElement_Abs)primaryEntity.FieldDef.Ele_InterFieldValue);
        }
        /// <summary>
        /// Inter-record form of the value comparison for a single primary entity, combined over
        /// every record of the referenced type. Returns null when there are no candidates.
        /// </summary>
        protected ResultMrt GetInterFieldValueInterRecordResult(IHasFieldDefAndValue primaryEntity, FieldRefCompareTest interFieldValueTests,
            IContainsFieldDefs parentPrimary, List<IRecordMrt> interFieldValueParents)
        {
            // A null or empty candidate list returns null, and the caller then adds nothing for
            // this primary entity.
            if (interFieldValueParents == null || !interFieldValueParents.Any())
            {
                return null;
            }
            List<Result> listRes = new List<Result>();
            List<uint> passIdx = new List<uint>();
            uint index = 1;
            var singleParent = interFieldValueParents.Count <= 1;
            var presenceConditionMet = false;
            foreach (IRecordMrt interFieldValueParent in interFieldValueParents)
            {
                // The presence condition is checked in each candidate record for the compared
                // field.
                CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(
                    interFieldValueParent, interFieldValueTests.FldRef);
                // The same primary entity is compared against each candidate record in turn.
                CondMrtEntitiesValueCompareTest second = new CondMrtEntitiesValueCompareTest(
                    primaryEntity, interFieldValueParent, interFieldValueTests);
                string name = TestNameFormatter.TestNameFormat(
                    primaryEntity.FieldDef, $"{InterFieldValue.ElementName}-{interFieldValueTests.FldRef}", 0);
                // The detail flag is true only when there is a single candidate, so with several
                // candidates only the merged note explains the outcome.
                Result subResult = ConditionalTests.TestIfThen(name, first, second, singleParent);
                listRes.Add(subResult);
                if (!presenceConditionMet && first.Status)
                {
                    presenceConditionMet = true;
                }
                if (first.Status && subResult.Results == eResult.Ok)
                {
                    passIdx.Add(index);
                }
                ++index;
            }
            // The reference element comes from the primary entity's definition.
            return CompileInterRecordResults(interFieldValueParents, listRes, passIdx, primaryEntity.FieldDef.Ele_InterFieldValue,
                presenceConditionMet);
        }
        /// <summary>
        /// The signature shared by the ConditionalTests methods passed in as the rule: a name, two
        /// conditionals and a detail flag, returning a Result.
        /// </summary>
        protected delegate Result CondTest(string name, IConditional first, IConditional second, bool detailed);
        /// <summary>
        /// Shared body of the three value-dependency rules. Only the logical test passed in as cond
        /// and the reference element differ between them.
        /// </summary>
        protected ResultMrt GetDependValueGenericResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary, IContainsFieldDefs dependValueParent,
            CondTest cond, MrtElement_Abs refE)
        {
            // Unlike the presence helpers, the first condition is built from only the parent and
            // the reference, with no extra flags.
            CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(parentPrimary,
                (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
            // The second condition applies the value tests to the referenced field found in
            // dependValueParent.
            CondMrtEntityValueTest second = new CondMrtEntityValueTest(dependValueParent, dependValueTests);
            // refE.ExpectedName supplies the rule element's name, so each of the three value rules
            // gets its own test name prefix for the same reference.
            string name = TestNameFormatter.TestNameFormat(fd, $"{refE.ExpectedName}-{(dependValueTests as FieldRefValueTests).FldRef}", 0);
            // The chosen logical test decides how the two conditions combine. The detailed form is
            // always used here.
            Result resultCond = cond(name, first, second, true);
            return new ResultMrt(resultCond, refE);
        }
        /// <summary>
        /// Inter-record version of the value dependency, combined over every record of the
        /// referenced type. Returns null when the list of candidate records is empty.
        /// </summary>
        protected ResultMrt GetDependValueGenericInterRecordResult(FieldDef fd,
            MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefValueTests dependValueTests, IContainsFieldDefs parentPrimary,
            List<IRecordMrt> dependValueParents, CondTest cond, MrtElement_Abs refE)
        {
            // A null or empty candidate list returns null, so the caller adds no result.
            if (dependValueParents == null || !dependValueParents.Any())
            {
                return null;
            }
            List<Result> listRes = new List<Result>();
            List<uint> passIdx = new List<uint>();
            uint index = 1;
            // Detail is requested only for a lone candidate.
            var singleParent = dependValueParents.Count <= 1;
            var presenceConditionMet = false;
            foreach (IRecordMrt dependValueParent in dependValueParents)
            {
                // The first condition does not depend on the loop variable, so it evaluates the
                // same in every iteration. Only the value test changes per candidate record.
                CondMrtEntityByFldRefPresent first = new CondMrtEntityByFldRefPresent(
                    parentPrimary, (fd.Ele_FieldRef as ValueIsFieldRef_Abs).Values.Value);
                CondMrtEntityValueTest second = new CondMrtEntityValueTest(dependValueParent, dependValueTests);
                string name = TestNameFormatter.TestNameFormat(fd, $"{refE.ExpectedName}-{(dependValueTests as FieldRefValueTests).FldRef}", 0);
                // The same delegate is applied to every candidate, so all sub-results follow the
                // same rule.
                Result subResult = cond(name, first, second, singleParent);
                listRes.Add(subResult);
                // Because the first condition is the same in every iteration, presenceConditionMet
                // depends only on whether the tested field is present in parentPrimary.
                if (!presenceConditionMet && first.Status)
                {
                    presenceConditionMet = true;
                }
                // Even for the reversed rule, an index counts as passing only when the tested
                // field is present and the sub-test is Ok.
                if (first.Status && subResult.Results == eResult.Ok)
                {
                    passIdx.Add(index);
                }
                ++index;
            }
            return CompileInterRecordResults(dependValueParents, listRes, passIdx, refE,
                presenceConditionMet);
        }
        /// <summary>
        /// Applies the per-value detail checks (character type, value range, regular expression)
        /// for this transaction type and record type. trad selects the traditional table instead of
        /// the XML table.
        /// </summary>
        public void AddTestTOTFieldDetailTests(IRecordMrt rec, bool trad)
        {
            string totValue;
            // Without a transaction type value there is nothing to look up, so no detail tests are
            // added.
            bool getTotValue = rec.GetTypeOfTransaction(out totValue);
            if (!getTotValue)
            {
                return;
            }
            // Both the processor and its linked table must exist. The table actually used below is
            // a different property, chosen by trad and checked for null separately.
            if (rec.Config.ProcessorTOTFieldDetails == null ||
                rec.Config.ProcessorTOTFieldDetails.TOTFieldDetailsLinked == null)
            {
                return;
            }
            // Keyed first by transaction type value, then by record type. Each entry lists the
            // detail rows that apply to that record type.
            Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> totFldDetails =
                trad ? rec.Config.ProcessorTOTFieldDetails.TOTFieldDetailsLinkedT :
                rec.Config.ProcessorTOTFieldDetails.TOTFieldDetailsLinkedX;
            // A missing table, transaction value or record type ends the method quietly, with no
            // result.
            if (totFldDetails == null || !totFldDetails.ContainsKey(totValue) ||
                !totFldDetails[totValue].ContainsKey(rec.RecordType))
            {
                return;
            }
            foreach (TOTFieldDetail totFldDetail in totFldDetails[totValue][rec.RecordType])
            {
                // Entities are selected by the row's field number and mnemonic. If none match, the
                // row adds nothing.
                List<IHasFieldDefAndValue> entities = rec.GetFieldDefsAndValues(
                    totFldDetail.Ele_FieldNum.Value,
                    totFldDetail.Ele_Mnemonic.Value);
                foreach (IHasFieldDefAndValue ent in entities)
                {
                    // Each entity receives the three checks in this order. The entity's own
                    // ValueTester adds the results, not this class.
                    ent.ValueTester.AddTestTOTFieldDetailCharType(
                        ent, totFldDetail);
                    ent.ValueTester.AddTestTOTFieldDetailValueRange(
                        ent, totFldDetail);
                    ent.ValueTester.AddTestTOTFieldRegExpression(
                        ent, totFldDetail);
                }
            }
        }
        /// <summary>
        /// Adds minimum and maximum occurrence tests for each field that the transaction type lists
        /// for this record type. Record types that are not listed get no tests here.
        /// </summary>
        public void AddTestTOTFieldOccurrences(IRecordMrt rec)
        {
            string totValue;
            // Without a transaction type value, no occurrence tests are added.
            bool getTotValue = rec.GetTypeOfTransaction(out totValue);
            if (!getTotValue)
            {
                return;
            }
            // A missing processor or linked table also ends the method with no results.
            if (rec.Config.ProcessorTOTFields == null ||
                rec.Config.ProcessorTOTFields.TOTFieldsLinked == null)
            {
                return;
            }
            // Keyed by transaction type value, then by record type, giving the list of fields to
            // check for this record.
            Dictionary<string, Dictionary<uint, List<TOTField>>> totFlds = rec.Config.ProcessorTOTFields.TOTFieldsLinked;
            // An unknown transaction value or an unlisted record type adds no tests.
            if (!totFlds.ContainsKey(totValue))
            {
                return;
            }
            else if (!totFlds[totValue].ContainsKey(rec.RecordType))
            {
                return;
            }
            // For each listed field, the minimum test is added before the maximum test, so results
            // appear in that order.
            foreach (TOTField totFld in totFlds[totValue][rec.RecordType])
            {
                FieldOccurrencesTot_MinOccur(rec, totFld);
                FieldOccurrencesTot_MaxOccur(rec, totFld);
            }
        }
        /// <summary>
        /// Only fails: a record type that is missing from the transaction type's allowed list gets
        /// a FAIL, and an allowed type adds no result at all.
        /// </summary>
        public void AddTestTOTRecordAllowed(IRecordMrt rec)
        {
            string totValue;
            // Without a transaction type value, this check adds nothing.
            bool getTotValue = rec.GetTypeOfTransaction(out totValue);
            if (!getTotValue)
            {
                return;
            }
            // A missing processor or consolidated table ends the method with no results.
            if (rec.Config.ProcessorTOTRecords == null ||
                rec.Config.ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated == null)
            {
                return;
            }
            // The consolidated table is keyed by transaction type value, then by record type. Only
            // the presence of a record type key is checked here, not its minimum or maximum
            // values.
            Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> totRecords = rec.Config.ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated;
            // An unknown transaction type value adds no result. Only known values are checked
            // against their allowed record types.
            if (!totRecords.ContainsKey(totValue))
            {
                return;
            }
            // The references for a failure: the root element of the record list document, and a
            // sentence describing what that document specifies. The false flag is passed as given.
            List<MrtTestReference> reqRef = new List<MrtTestReference>()
            {
                new MrtTestReference(rec.Config.ProcessorTOTRecords.Document.RootElement),
                new MrtTestReference($"The {TOTRecords.ElementName} document specifies allowed record" +
                                     $" types for each {TOT.ElementName} value.", false),
            };    
            // A record type that has no key under this transaction value is not allowed and adds
            // one Error result. A listed type adds nothing.
            if (!totRecords[totValue].ContainsKey(rec.RecordType))
            {
                // The name is built from the record type alone, so each record gets one
                // allowed-type test name.
                string name = TestNameFormatter.TestNameFormat(rec.RecordType, TOTRecord.ElementName);
                rec.Results.Add(new ResultMrt(eLevel.L2, name,
                    eResult.Error, reqRef, $"Record Type-{rec.RecordType} not permitted for {TOT.ElementName} value {totValue}."));
            }
        }
        /// <summary>
        /// Builds the message for occurrence tests. Example: present 0, expected 1, "occurrences
        /// (Fields)" and "minimum" give "Number of occurrences (Fields) Present: 0, minimum
        /// expected: 1". With typeExpected null, the label is just "Expected".
        /// </summary>
        public string TotMinMaxTestDescription(ValueType present,
            ValueType expected, String entityName, String typeExpected = null)
        {
            return $"Number of {entityName} Present: {present}, {(typeExpected == null ? "Expected" : $"{typeExpected} expected")}: " +
                $"{expected}";
        }
        /// <summary>
        /// For tagged records, sub-fields are counted by field number instead of fields. A maximum
        /// in the notes is used only for XML element records; otherwise a missing Max element means
        /// no maximum test.
        /// </summary>
        protected void FieldOccurrencesTot_MaxOccur(IRecordMrt rec, TOTField totFld)
        {
            // A null record or row adds nothing.
            if (rec == null || totFld == null)
            {
                return;
            }
            // The count and its label depend on the record kind. Tagged records count sub-fields
            // by field number, and other records count fields.
            uint fldCount;
            String countName = "occurrences (Fields)";
            var taggedRec = rec as TaggedRecordMrt;
            if (taggedRec != null)
            {
                fldCount = taggedRec.CountSubFieldsByFieldNumber(totFld.Ele_FieldNum.Value);
                countName = "occurrences (Sub Fields)";
            }
            else
            {
                fldCount = rec.CountFieldsByNumber(totFld.Ele_FieldNum.Value);
            }
            // Starts at 0. It is overwritten either by the note's value or by the Max element
            // before it is used.
            uint expectedMax = 0;
            // The notes are read only for a RecordElementMrt. Short-circuiting skips HasXmlMax for
            // any other record, so expectedMax then comes from the Max element.
            bool hasMaxInXmlNote = (rec is RecordElementMrt) &&
                totFld.Ele_Notes != null && totFld.Ele_Notes.HasXmlMax(out expectedMax);
            if (!hasMaxInXmlNote)
            {
                if (totFld.Ele_Max == null)
                {
                    return;
                }
                // The Max element's value is used only when the notes give no maximum.
                expectedMax = totFld.Ele_Max.Value;
            }
            // The maximum is inclusive. Example: expectedMax 2 with 2 occurrences passes, and 3
            // occurrences fail.
            eResult fieldOccurStatus = fldCount <= expectedMax ? eResult.Ok : eResult.Error;
            // The name combines the TOT field element, the Max element and the field number
            // formatted with the record type, so it is distinct from the minimum test's name.
            string name = TestNameFormatter.TestNameFormat(rec.RecordType,
                $"{TOTField.ElementName}-{MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements.Max.ElementName}-{string.Format(TestNameFormatterMrt.FieldNumberFormat, rec.RecordType, totFld.Ele_FieldNum.Value)}");
            MrtTestReference refE;
            // The reference points at whichever source gave the maximum, the notes or the Max
            // element.
            if (hasMaxInXmlNote)
            {
                refE = new MrtTestReference(totFld.Ele_Notes);
            }
            else
            {
                refE = new MrtTestReference(totFld.Ele_Max);
            }
            // One eLevel.L2 result per listed field, with the count, the maximum and the count
            // label in the message.
            rec.Results.Add(new ResultMrt(eLevel.L2, name, fieldOccurStatus, refE, TotMinMaxTestDescription(fldCount, expectedMax, countName, "maximum")));
        }
        /// <summary>
        /// The minimum is 1 when Req marks the field required and 0 otherwise, unless an XML
        /// element record's notes give the value. A minimum of 0 always passes.
        /// </summary>
        protected void FieldOccurrencesTot_MinOccur(IRecordMrt rec, TOTField totFld)
        {
            // A null record or row adds nothing.
            if (rec == null || totFld == null)
            {
                return;
            }
            // Counted in the same way as in the maximum test: sub-fields for tagged records,
            // fields otherwise.
            uint fldCount;
            String countName = "occurrences (Fields)";
            var taggedRec = rec as TaggedRecordMrt;
            if (taggedRec != null)
            {
                fldCount = taggedRec.CountSubFieldsByFieldNumber(totFld.Ele_FieldNum.Value);
                countName = "occurrences (Sub Fields)";
            }
            else
            {
                fldCount = rec.CountFieldsByNumber(totFld.Ele_FieldNum.Value);
            }
            uint expectedMin = 0;
            // As in the maximum test, the notes are read only for a RecordElementMrt.
            bool hasMinInXmlNote = (rec is RecordElementMrt) &&
                totFld.Ele_Notes != null && totFld.Ele_Notes.HasXmlMin(out expectedMin);
            if (!hasMinInXmlNote)
            {
                // Example: Req is absent, so expectedMin is 0, and a count of 0 still passes.
                expectedMin = (uint)((totFld.Ele_Req != null && totFld.Ele_Req.IsRequired) ? 1 : 0);
            }
            // An explanatory reference describing the Req rule. It is added only when the minimum
            // is not taken from the notes.
            MrtTestReference refP = new MrtTestReference($"The minimum occurrence is 1 if <{MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements.Req.ElementName}> is present with value set to " +
                $"one of [{MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements.Req.IsRequiredValues}], otherwise the minimum occurrence is 0.", false);
            List<MrtTestReference> refEs = new List<MrtTestReference>();
            if (hasMinInXmlNote)
            {
                refEs.Add(new MrtTestReference(totFld.Ele_Notes));
            }
            else
            {
                refEs.Add(refP);
                // When Req is absent, the reference points to the whole TOT field entry instead.
                refEs.Add(totFld.Ele_Req != null ? new MrtTestReference(totFld.Ele_Req) : new MrtTestReference(totFld));
            }
            // The minimum is inclusive. Example: a required field, minimum 1, with count 0 fails,
            // and a count of 1 passes.
            eResult fieldOccurStatus = fldCount >= expectedMin ? eResult.Ok : eResult.Error;
            // The name uses the Req element name where the maximum test uses Max, so the two tests
            // for one field can be told apart.
            string name = TestNameFormatter.TestNameFormat(rec.RecordType,
                $"{TOTField.ElementName}-{MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements.Req.ElementName}-{string.Format(TestNameFormatterMrt.FieldNumberFormat, rec.RecordType, totFld.Ele_FieldNum.Value)}");
            // Unlike the maximum test, this result carries a list of references, either the notes
            // or the rule text plus the Req or TOT field entry.
            rec.Results.Add(new ResultMrt(eLevel.L2, name, fieldOccurStatus, refEs, TotMinMaxTestDescription(fldCount, expectedMin, countName, "minimum")));
        }
    }
}

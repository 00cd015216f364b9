/*
 * Runs transaction-level MRT checks and appends one ResultMrt to tx.Results for each check
 * evaluated. The presence, absence and inter-field occurrence checks read constraints from the
 * field definitions gathered by TransactionMrtUtils. For each constraint target they build
 * conditionals and evaluate them through ConditionalTests. The record-count checks compare
 * CountRecordsOfType against the consolidated min/max table in the transaction's configuration.
 * Names come from TestNameFormatterMrt's "Record[n]-desc" form. Each public method only appends,
 * so calling one twice adds its results twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    //====================================================================================
    /// <summary>
    ///     A TransactionMrtTester performs transaction level tests on ANSI/PELSALIO transactions 
    ///     with Standard MRT profiles and profiles derived from the standard.
    /// </summary>
    public class TransactionMrtTester
    {
        private readonly ITransactionMrt _tx;
        /// <summary>
        /// Shared helper that collects all record field definitions and builds the min/max
        /// description text; one instance is created per tester.
        /// </summary>
        private readonly TransactionMrtUtils _utils;

        public TransactionMrtTester( ITransactionMrt tx )
        {
            _tx = tx;
            _utils = new TransactionMrtUtils();
        }
        //..............................................................
        /// <summary>
        ///     If a Required(Number of) occurrence of a Type-n Record exists, 
        ///     then, the transaction minimum & maximum number of occurrences of a Type-n Record
        ///     shall be [the quantity specified in the Required(Number of) MinMax constraint].
        /// </summary>
        /// <param name="tx"></param>
        public void AddTestTOTRecordSetOccurrences( ITransactionMrt tx )
        {
            string transactionTypeKey;
            // The transaction type key selects the entry in the consolidated table; if no type can
            // be determined, no count tests are added.
            if( !tx.GetTypeOfTransaction( out transactionTypeKey ) )
                return;

            if( tx.Config.ProcessorTOTRecords == null
                || tx.Config.ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated == null )
                return; // no data to report. quit.

            // Maps a transaction type key to a map from record type to its consolidated min/max
            // constraint.
            var totR1ToTotRecMinMaxConsolidated = tx.Config.ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated;
            if( !totR1ToTotRecMinMaxConsolidated.ContainsKey( transactionTypeKey ) )
                return;
            // Each record type yields two results, minimum then maximum. A key listing record
            // types 2 and 10 therefore adds four results.
            foreach( KeyValuePair<uint, TOTRecordMinMaxConsolidated> pair in totR1ToTotRecMinMaxConsolidated[transactionTypeKey] )
            {
                RecordOccurrencesTot_MinOccur( tx, pair.Key, pair.Value, transactionTypeKey );
                RecordOccurrencesTot_MaxOccur( tx, pair.Key, pair.Value, transactionTypeKey );
            }
        }

        //..............................................................
        /// <summary>
        ///     [fieldX] is "dependent presence" on [record_y] if and only if [record_y] exists.
        /// </summary>
        /// <param name="tx"></param>
        public void AddTestDependPresenceReq( ITransactionMrt tx )
        {
            List<FieldDef> allMrtFieldDefinitions = _utils.GetAllRecordFieldDefs( tx );
            // A null list means there are no definitions to test. An empty list simply makes the
            // loop below do nothing.
            if( allMrtFieldDefinitions == null )
                return;

            // Only fields whose constraint element exists and holds a valid value are tested.
            IEnumerable<FieldDef> mrtFieldsWithReqTests = allMrtFieldDefinitions.Where( fd => fd.Ele_DependPresenceReq != null && fd.Ele_DependPresenceReq.HasValidValue );
            foreach( FieldDef fd in mrtFieldsWithReqTests )
            {
                List<String> targetRecordRefKeys = fd.Ele_DependPresenceReq.Value;
                // The field's own record-reference presence is built once per field and reused
                // against every target key.
                CondMrtRecordByFldRefPresent conditional = new CondMrtRecordByFldRefPresent( tx, fd.Ele_FieldRef.Values.Value );
                foreach( String targetRecordRefKey in targetRecordRefKeys )
                {
                    FieldRefDataHandler fHandler = new FieldRefDataHandler( targetRecordRefKey );
                    fHandler.PreparseData();
                    // Target keys that do not parse as a record reference are skipped without
                    // adding any result.
                    if( !fHandler.IsRecord )
                        continue;

                    // False here, and true in the absence test, is the only difference between the
                    // two target conditionals.
                    CondMrtRecordByFldRefPresent conditionalOther = new CondMrtRecordByFldRefPresent( tx, targetRecordRefKey, false );
                    // For record type 2 and target key K this gives "Record[2]-<element name>-K".
                    string name = new TestNameFormatterMrt().TestNameFormat( fd.Ele_FieldID.ValueRecordType, string.Format( "{0}-{1}", DependPresenceReq.ElementName, targetRecordRefKey ) );
                    // The check holds in both directions: the field's record is present exactly
                    // when the target record is present.
                    Result itr = ConditionalTests.TestIfAndOnlyIf( name, conditional, conditionalOther, true );
                    // The constraint element is kept alongside the outcome, so the result carries
                    // the rule it came from.
                    ResultMrt res = new ResultMrt( itr, fd.Ele_DependPresenceReq );

                    tx.Results.Add( res );
                }
            }
        }

        //..............................................................
        /// <summary>
        ///     [fieldX] is "optionally dependent presence" on [record_y] also present
        /// </summary>
        /// <param name="tx"></param>
        public void AddTestDependPresenceOpt( ITransactionMrt tx )
        {
            List<FieldDef> allMrtFieldDefinitions = _utils.GetAllRecordFieldDefs( tx );
            if( allMrtFieldDefinitions == null )
                return;

            IEnumerable<FieldDef> mrtFieldsWithOptTests = allMrtFieldDefinitions.Where( fd => fd.Ele_DependPresenceOpt != null && fd.Ele_DependPresenceOpt.HasValidValue );
            foreach( FieldDef fd in mrtFieldsWithOptTests )
            {
                List<String> targetRecordRefKeys = fd.Ele_DependPresenceOpt.Value;
                // The field's own presence is the "if" side of the check below.
                CondMrtRecordByFldRefPresent conditional = new CondMrtRecordByFldRefPresent( tx, fd.Ele_FieldRef.Values.Value );
                foreach( String targetRecordRefKey in targetRecordRefKeys )
                {
                    FieldRefDataHandler fHandler = new FieldRefDataHandler( targetRecordRefKey );
                    fHandler.PreparseData();
                    if( !fHandler.IsRecord )
                        continue;

                    CondMrtRecordByFldRefPresent conditionalOther = new CondMrtRecordByFldRefPresent( tx, targetRecordRefKey, false );
                    string name = new TestNameFormatterMrt().TestNameFormat( fd.Ele_FieldID.ValueRecordType, string.Format( "{0}-{1}", DependPresenceOpt.ElementName, targetRecordRefKey ) );
                    // The check is one-way: if the field is present, the target must be present
                    // too. The target may exist without the field.
                    Result itr = ConditionalTests.TestIfThen( name, conditional, conditionalOther, true );
                    ResultMrt res = new ResultMrt( itr, fd.Ele_DependPresenceOpt );

                    tx.Results.Add( res );
                }
            }
        }

        //..............................................................
        /// <summary>
        ///     [fieldX] is "dependent absence" on [record_y] if and only if [record_y] does <b>not</b> exist.
        /// </summary>
        /// <param name="tx"></param>
        public void AddTestDependAbsence( ITransactionMrt tx )
        {
            List<FieldDef> allMrtFieldDefinitions = _utils.GetAllRecordFieldDefs( tx );
            if( allMrtFieldDefinitions == null )
                return;

            IEnumerable<FieldDef> mrtFieldsWithOptTests = allMrtFieldDefinitions.Where( fd => fd.Ele_DependAbsence != null && fd.Ele_DependAbsence.HasValidValue );
            foreach( FieldDef fd in mrtFieldsWithOptTests )
            {
                List<String> targetRecordRefKeys = fd.Ele_DependAbsence.Value;
                // The field's presence is the "if" side; the target conditional below uses the
                // opposite flag from the presence tests.
                CondMrtRecordByFldRefPresent conditional = new CondMrtRecordByFldRefPresent( tx, fd.Ele_FieldRef.Values.Value );
                foreach( String targetRecordRefKey in targetRecordRefKeys )
                {
                    FieldRefDataHandler fHandler = new FieldRefDataHandler( targetRecordRefKey );
                    fHandler.PreparseData();
                    if( !fHandler.IsRecord )
                        continue;

                    CondMrtRecordByFldRefPresent conditionalOther = new CondMrtRecordByFldRefPresent( tx, targetRecordRefKey, true );
                    string name = new TestNameFormatterMrt().TestNameFormat( fd.Ele_FieldID.ValueRecordType, string.Format( "{0}-{1}", DependAbsence.ElementName, targetRecordRefKey ) );
                    // With the flag set to true, a present field requires the target condition to
                    // hold. A missing field always passes.
                    Result itr = ConditionalTests.TestIfThen( name, conditional, conditionalOther, true );
                    ResultMrt res = new ResultMrt( itr, fd.Ele_DependAbsence );

                    tx.Results.Add( res );
                }
            }
        }

        //..............................................................
        /// <summary>
        ///     "InterField Occurrence" value is in format with to separators (e.g., "fieldReference-[field-str|*]".
        ///     If "field-str", list is fieldReference and each item listed should have same occurrence value.
        ///     If "*", list is fieldReference and all other matching fieldReferences.  All should have same occurrence value.
        /// </summary>
        /// <param name="tx"></param>
        public void AddTestInterFieldOccur( ITransactionMrt tx )
        {
            List<FieldDef> allMrtFieldDefinitions = _utils.GetAllRecordFieldDefs( tx );
            if( allMrtFieldDefinitions == null )
                return;

            IEnumerable<FieldDef> mrtFieldsWithTests = allMrtFieldDefinitions.Where( fd => fd.Ele_InterFieldOccur != null && fd.Ele_InterFieldOccur.HasValidValue );
            foreach( FieldDef fd in mrtFieldsWithTests )
            {
                // Unlike the dependency tests, targets are not filtered by record parsing, so
                // every listed target string adds a result.
                foreach( string mrtTarget in fd.Ele_InterFieldOccur.Value )
                {
                    // Here the target's presence is the "if" side, not the field's own.
                    CondMrtRecordByFldRefPresent conditional = new CondMrtRecordByFldRefPresent( tx, mrtTarget, false, false );
                    // Compares the occurrence counts of the field's reference and the target
                    // reference.
                    CondMrtRecordsOccurEqual conditionalOccurMatch = new CondMrtRecordsOccurEqual( tx, fd.Ele_FieldRef.Values.Value, mrtTarget, false );
                    string name = new TestNameFormatterMrt().TestNameFormat( fd.Ele_FieldID.ValueRecordType, string.Format( "{0}-{1}", InterFieldOccur.ElementName, mrtTarget ) );
                    // When the target is absent the check passes. When it is present, both
                    // occurrence counts must match.
                    Result itr = ConditionalTests.TestIfThen( name, conditional, conditionalOccurMatch, true );
                    ResultMrt res = new ResultMrt( itr, fd.Ele_InterFieldOccur );

                    tx.Results.Add( res );
                }
            }
        }
        //..............................................................
        /// <summary>
        ///     The transaction maximum number of occurrences of a Type-n Record in a transaction
        ///     shall be [the quantity specified in the Required(Number of) MinMax constraint].
        /// </summary>
        /// <param name="tx"></param>
        protected void RecordOccurrencesTot_MaxOccur( ITransactionMrt tx, uint recType, TOTRecordMinMaxConsolidated minMaxInfo, string tot )
        {
            // A null transaction or constraint adds no result at all.
            if( tx == null || minMaxInfo == null )
                return;

            // The cast requires the transaction to also implement IAnsiPelsalioTransaction;
            // otherwise it throws InvalidCastException.
            uint recTypeCount = ((IAnsiPelsalioTransaction)tx).CountRecordsOfType( recType );
            uint maxCount = minMaxInfo.Max;
            // Going over the limit is reported as a Warning, not an error, and a count equal to
            // the maximum passes. With max 3, a count of 3 is Ok and a count of 4 is a Warning.
            eResult result = recTypeCount <= maxCount ? eResult.Ok : eResult.Warning;

            string testName = new TestNameFormatterMrt().TestNameFormat( recType, string.Format( "{0}-{1}", TOTRecord.ElementName, Record_Max.ElementName ) );
            // Results are level L2 and carry the TOT records the constraint was consolidated from.
            // The description is built from the count, the limit, the transaction type and the
            // record type.
            tx.Results.Add( new ResultMrt( eLevel.L2, testName, result, minMaxInfo.TOTRecords, this._utils.TotMinMaxTestDescription( recTypeCount, maxCount, tot, recType, "maximum" ) ) );
        }

        //..............................................................
        /// <summary>
        ///     The transaction minimum number of occurrences of a Type-n Record in a transaction
        ///     shall be [the quantity specified in the Required(Number of) MinMax constraint].
        /// </summary>
        /// <param name="tx"></param>
        protected void RecordOccurrencesTot_MinOccur( ITransactionMrt tx, uint recType, TOTRecordMinMaxConsolidated minMaxInfo, string tot )
        {
            if( tx == null || minMaxInfo == null )
                return;

            // This is the same cast as in the maximum check, and it throws in the same way if the
            // interface is missing.
            uint recTypeCount = ((IAnsiPelsalioTransaction)tx).CountRecordsOfType( recType );
            uint minCount = minMaxInfo.Min;
            // Meeting the minimum exactly passes. With min 1, a count of 0 gives a Warning.
            eResult result = recTypeCount >= minCount ? eResult.Ok : eResult.Warning;

            string testName = new TestNameFormatterMrt().TestNameFormat( recType, string.Format( "{0}-{1}", TOTRecord.ElementName, Record_Min.ElementName ) );
            // The name differs from the maximum check only in the minimum element name. The
            // description passes "minimum" as its wording.
            tx.Results.Add( new ResultMrt( eLevel.L2, testName, result, minMaxInfo.TOTRecords, this._utils.TotMinMaxTestDescription( recTypeCount, minCount, tot, recType, "minimum" ) ) );
        }
    }
}

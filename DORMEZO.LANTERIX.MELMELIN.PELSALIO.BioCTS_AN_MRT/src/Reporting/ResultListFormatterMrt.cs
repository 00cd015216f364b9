/*
 * Formats a result's message block for the report, and adds the test references when the result is
 * an MRT result. The message and each reference are word-wrapped to TestMessageWidth, with empty
 * lines dropped. GetValue writes each wrapped line as a table row. A separator line goes before
 * each reference block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    //====================================================================================
    /// <summary>
    ///     Override the result formatter with the specific test names.
    /// </summary>
    public class ResultListFormatterMrt : ResultListFormatter
    {
        protected const string TestReferenceHeader = "Reference";

        protected override void AppendWrappedMessages( Result res )
        {
            // Filtering empty lines means a blank wrap leaves an empty list, which GetValue still
            // turns into one placeholder row.
            List<string> wrappedTestMessage = TextWrap.WrapText( res.Message, TestMessageWidth, ' ', true ).Where( line => !String.IsNullOrEmpty( line ) ).ToList();
            GetValue( wrappedTestMessage, "Test Message" );

            ResultMrt mrtResult = res as ResultMrt;
            // A plain Result, or an MRT result with no references, gets only the message rows.
            if( mrtResult != null && mrtResult.HasReferences() )
            {
                foreach( MrtTestReference reference in mrtResult.DefinedTestReferences )
                {
                    Sb.AppendLine( LineSeparator );
                    wrappedTestMessage = TextWrap.WrapText( reference.ToString(), TestMessageWidth, ' ', true ).Where( line => !String.IsNullOrEmpty( line ) ).ToList();
                    GetValue( wrappedTestMessage, TestReferenceHeader );
                }
            }
        }

        protected void GetValue( List<string> wrappedMessage, string label )
        {
            // The `|| i == 0` clause forces at least one pass, so an empty list still writes one
            // labelled row. For example, three wrapped lines give three rows, with the label on
            // the first row only. Zero lines give one row reading "(No Test Message)", even under
            // the Reference label.
            for( int i = 0; i < wrappedMessage.Count || i == 0; i++ )
            {
                string message = i >= wrappedMessage.Count ? i == 0 ? "(No Test Message)" : string.Empty : wrappedMessage[i];
                // Each row has an empty column three wide, then SymbolSeparator, then the label
                // padded to RowHeaderWidth, then "| ", then the message in the TestNameWidth
                // column.
                Sb.AppendLine( string.Format( GetStringFormatter( 0, 3 ) + SymbolSeparator + " " + GetStringFormatter( 1, RowHeaderWidth ) + "| " + GetStringFormatter( 2, TestNameWidth, false ), string.Empty, i == 0 ? label : string.Empty, message ) );
            }
        }
    }
}

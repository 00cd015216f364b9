/*
 * Declares the shared contract for testable items: Test runs them, then callers read the Result
 * list, its formatter, a title and two eOverallResult values, or print the results as text.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.CodeDom;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    public interface ITestable
    {
        eOverallResult OverallResult
        {
            get;
        }
        eOverallResult OverallResultThisOnly
        {
            get;
        }
        /// <summary>
        /// Only a getter is declared, but a List is mutable, so callers holding it can still add or
        /// remove entries.
        /// </summary>
        List<Result> Results
        {
            get;
        }
        ResultListFormatter ResultsFormatter
        {
            get;
        }
        String TestTitle
        {
            get;
        }
        String PrintResults();
        /// <summary>
        /// Each print method has an overload taking errorsOnly; the interface leaves the
        /// parameterless forms' filtering to implementers.
        /// </summary>
        String PrintResults(Boolean errorsOnly);
        String PrintResultsReport();
        String PrintResultsReport(Boolean errorsOnly);
        void Test();
        String TestNameFormat(String nameFormat, String prefix = null);
    }
}

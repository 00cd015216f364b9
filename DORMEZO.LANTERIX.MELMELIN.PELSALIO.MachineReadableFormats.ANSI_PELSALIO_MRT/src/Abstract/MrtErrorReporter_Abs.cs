/*
 * Turns the exceptions held in MrtExceptionLog into a plain-text report for the subclass's
 * reporter. Report puts together the subclass's intro, a stats section and the subclass's body. A
 * subclass can build its body with ReportErrors. ReportErrors first lists non-schema exceptions,
 * errors before warnings, each numbered "n of m". It then adds a separate block with each
 * SchemaValidationException's validator report. The static ReportError writes one exception with
 * its chain of inner exceptions, and the numbered listings also use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    /// <summary>
    /// Used as a base class for other classes that report errors related to the ANSI PELSALIO MRT.
    /// </summary>
    [Serializable]
    public abstract class MrtErrorReporter_Abs
    {
        /// <summary>
        /// Encapsulates all error exceptions and throws them upon request.
        /// </summary>
        public readonly MrtExceptionLogger MrtExceptionLog = new MrtExceptionLogger();

        protected MrtErrorReporter_Abs()
        {
        }

        public static string NoErrorsMessage = "No Errors Detected";

        /// <summary>
        /// Used to compile available MRT exceptions into a human readable report.
        /// </summary>
        /// <param name="reportIfNoErrors">If set to true, output will be displayed even if there are no known errors.</param>
        /// <returns>A human readable formatted string containing all reported MRT exceptions.</returns>
        public string Report(bool reportIfNoErrors = false)
        {
            // With reportIfNoErrors false and an empty log, the result is an empty string, so
            // callers can test for emptiness. Otherwise the intro, stats and body are joined, and
            // the stats and body each go through StringParser.PrependDoubleNewLine.
            bool noExceptions = MrtExceptionLog.TotalMrtExceptions == 0;
            if (!reportIfNoErrors && noExceptions)
                return string.Empty;
            else
            {
                var sb = new StringBuilder();
                sb.Append(ReportIntro());

                //append stats report
                StringParser.PrependDoubleNewLine(sb, ReportStats(MrtExceptionLog));

                //append body report
                StringParser.PrependDoubleNewLine(sb, ReportBody(reportIfNoErrors));
                return sb.ToString();
            }
        }

        /// <summary>
        /// The flag is passed on so the subclass decides whether to produce body text when nothing
        /// was logged.
        /// </summary>
        protected abstract string ReportBody(bool reportIfNoErrors = false);

        protected virtual string ReportErrors(bool reportIfNoErrors = false, List<MrtException_Abs> errorList = null)
        {
            StringBuilder errors = new StringBuilder();
            // A null errorList means "use the whole log", so subclasses can pass a filtered list
            // or nothing.
            errorList = errorList ?? MrtExceptionLog.ErrorList;
            if (!reportIfNoErrors && (errorList == null || errorList.Count == 0))
                return String.Empty;
            else
            {
                //compile all exceptions except schemaExceptions
                bool anyNonSchemaExceptions = errorList.Any(e => e.GetType() != typeof (SchemaValidationException));
                // The blank-line separator is written only when a schema block will follow, so a
                // report with no schema errors has no trailing gap.
                if (anyNonSchemaExceptions)
                {
                    // Filtering here compares exact runtime types via GetType. The schema block
                    // below selects with the is operator instead.
                    errors.Append(ReportErrorsExcept(errorList, typeof (SchemaValidationException)));
                    if (MrtExceptionUtils.ContainsSchemaValidationError(errorList))
                        errors.AppendLine(Environment.NewLine);
                }

                //compile schema validation exceptions
                if (MrtExceptionUtils.ContainsSchemaValidationError(errorList))
                    errors.Append(ReportErrorsSchemaValidation(errorList));
                return errors.ToString();
            }
        }
        
        /// <summary>
        /// Produces two lines: the category totals, then the schema validation count. There is no
        /// trailing newline, because Report adds its own separators.
        /// </summary>
        protected virtual string ReportStats(MrtExceptionLogger logger)
        {
            var sb = new StringBuilder();

            //write total number of exceptions (warnings, errors)
            sb.AppendLine(ReportTotalErrors(logger));

            //write total number of each exception type
            sb.Append(string.Format("Total Schema Validation Errors: {0}", logger.TotalByErrorType(typeof (SchemaValidationException))));

            return sb.ToString();
        }

        protected string ReportTotalErrors(MrtExceptionLogger logger)
        {
            // For example, two errors and one warning give "Errors: 2, Warnings: 1, Total: 3".
            return
                string.Format("Errors: {0}, Warnings: {1}, Total: {2}",
                    logger.TotalByCategory(MrtException_Abs.eCategory.Error),
                    logger.TotalByCategory(MrtException_Abs.eCategory.Warning), logger.TotalMrtExceptions);
        }

        protected abstract string ReportIntro();

        private StringBuilder ReportErrorsSchemaValidation(List<MrtException_Abs> errorList)
        {
            var validationErrors =
                errorList.Where(ex => ex is SchemaValidationException).ToList();
            // vCount is the denominator in each "Schema Validation Error k of vCount" heading.
            int vCount = validationErrors.Count;
            var sb = new StringBuilder();
            if (vCount == 0)
                return sb;
            else
            {
                sb.AppendLine(StringMarkup.LineBreakBeforeAndAfter("Schema Validation Errors", '>', '<'));
                sb.AppendLine();
                int counter = 1;
                foreach (MrtException_Abs ex in validationErrors)
                {
                    sb.AppendLine(string.Format("Schema Validation Error {0} of {1}", counter++, vCount));
                    var sEx = ex as SchemaValidationException;
                    if (sEx == null)
                        continue;
                    // Schema errors show the validator's report for the failing document rather
                    // than the exception message.
                    sb.Append(sEx.Document.Validator.ValidationReport(false));
                    sb.AppendLine();
                }
                StringParser.AppendLineNoDuplicate(sb);
                sb.Append(StringMarkup.LineBreakBeforeAndAfter("END Schema Validation Errors", '>', '<'));
                return sb;
            }
        }

        /// <summary>
        /// Appends the body of an error report for one exception.
        /// Appends new lines and tabs as necessary.
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="e"></param>
        public static void ReportError(StringBuilder sb, MrtException_Abs e)
        {
            // Each inner exception goes on its own line, indented one more SmallTab per level and
            // prefixed with ">". For example, A wrapping B wrapping C gives "A", then one tab and
            // ">B", then two tabs and ">C".
            sb.Append(e.Message);
            MrtException_Abs exNew = e;
            int nestNumber = 1;
            while (exNew.InnerException != null)
            {
                sb.AppendLine();

                //indent each inner exception one tab deeper than its outer exception:
                for (int i = 1;
                    i <= nestNumber;
                    i++)
                    sb.Append(StringMarkup.SmallTab);
                // The cast requires every inner exception in the chain to be an MrtException_Abs.
                exNew = (MrtException_Abs) exNew.InnerException;
                sb.Append(String.Format(">{0}", exNew.Message));
                nestNumber++;
            }
        }

        public static string ReportError(MrtException_Abs e)
        {
            var sb = new StringBuilder();
            ReportError(sb, e);
            return sb.ToString();
        }

        private static StringBuilder ReportAllExceptions(List<MrtException_Abs> exceptionList)
        {
            // Errors are always listed before warnings, whatever order the exceptions were logged
            // in.
            StringBuilder sberrors = ReportCategoryOnly(exceptionList, MrtException_Abs.eCategory.Error);
            StringBuilder sbwarnings = ReportCategoryOnly(exceptionList, MrtException_Abs.eCategory.Warning);

            //append warnings to errors, putting one empty line between each
            if (sberrors.Length != 0 && sbwarnings.Length != 0)
            {
                // AppendLine of Environment.NewLine writes two line breaks, leaving one empty line
                // between the error and warning sections.
                sberrors.AppendLine(Environment.NewLine);
                sberrors.Append(sbwarnings);
                return sberrors;
            }
            //no yellow warnings found
            if (sberrors.Length != 0)
                return sberrors;
            //no red errors found
            if (sbwarnings.Length != 0)
                return sbwarnings;
            //none found
            return new StringBuilder();
        }

        private static StringBuilder ReportCategoryOnly(List<MrtException_Abs> exceptionList,
            MrtException_Abs.eCategory category)
        {
            var sb = new StringBuilder();
            List<MrtException_Abs> errorList =
                exceptionList.Where(ex => ex != null && ex.Category == category).ToList();

            // An empty builder tells ReportAllExceptions, through its Length checks, that this
            // category has nothing to show.
            if (!errorList.Any())
                return sb;

            int counter = 1;
            for (int i = 0; i < errorList.Count; i++)
            {
                MrtException_Abs e = errorList[i];
                // The enum's name forms the heading, so with three entries the first header reads
                // "Error 1 of 3:". Null entries were filtered out, so the count matches what is
                // printed.
                sb.AppendLine(string.Format("{0} {1} of {2}:", category, counter++, errorList.Count));
                ReportError(sb, e);
                // The separator goes only between entries, so the section does not end with blank
                // lines.
                if (i < errorList.Count - 1)
                    sb.AppendLine(Environment.NewLine);
            }
            return sb;
        }

        private static StringBuilder ReportErrors(List<MrtException_Abs> exceptionList, Type mrtErrorType)
        {
            //find all errors of type mrtErrorType
            var filteredList = exceptionList.Where(ex => ex.GetType() == mrtErrorType).ToList();
            return ReportAllExceptions(filteredList);
        }

        private static StringBuilder ReportErrorsExcept(List<MrtException_Abs> exceptionList, Type mrtErrorType)
        {
            //find all errors not of type mrtErrorType
            var filteredList = exceptionList.Where(ex => ex.GetType() != mrtErrorType).ToList();
            return ReportAllExceptions(filteredList);
        }

        /// <summary>
        /// Virtual so that a subclass can intercept or redirect exceptions before they reach the
        /// shared log.
        /// </summary>
        public virtual void AddKnownException(MrtException_Abs e)
        {
            MrtExceptionLog.AddError(e);
        }

        public virtual void AddKnownExceptions(List<MrtException_Abs> eList)
        {
            MrtExceptionLog.AddErrors(eList);
        }
    }
}

/*
 * Gathers errors for one configuration. Errors raised at the configuration level go into a
 * separate config log, while each per-document reporter is kept in a list and its errors are
 * merged into the inherited log. The counting and validity checks read that inherited log, so they
 * include the merged document errors. The schema check instead scans each document reporter's own
 * log. The report names the configuration, then writes the per-document sections, then the
 * configuration-level section.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT
    .Reporting
{
    using System;
    using Abstract;
    using System.Collections.Generic;
    using System.Linq;
    using Library.StringFormats;
    using System.Text;
    using Exceptions.Utils;

    /// <summary>
    /// Reporter for a whole configuration, holding per-document reporters alongside its own
    /// config-level error log.
    /// </summary>
    [Serializable]
    public class MrtConfigErrorReporter : MrtErrorReporter_Abs
    {
        #region CONSTRUCTORS

        public
            MrtConfigErrorReporter(MrtConfig mrtConfig)
            : base()
        {
            // The name comes from the configuration's name attribute, with a fixed placeholder
            // when the config or its inner Config is null, so the report intro always has text.
            if (mrtConfig != null
                && mrtConfig.Config != null)
                MrtConfigName = mrtConfig.Config.Att_Name.Value;
            else
                MrtConfigName = "Unspecified Configuration";

            // Both collections are created here so that later adds and report calls never meet a
            // null list or log.
            MrtDocumentErrorReporters = new List<MrtDocumentErrorReporter>();
            MrtConfigMrtExceptionLog = new MrtExceptionLogger();
        }

        #endregion

        #region FIELDS

        /// <summary>
        /// Holds only errors added through AddKnownException(s), kept apart from the inherited log
        /// that also receives document errors.
        /// </summary>
        private MrtExceptionLogger _mrtExceptionLogger;
        private string _mrtConfigName;
        private List<MrtDocumentErrorReporter> _mrtDocumentErrorReporters;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Looks only at document reporters' own logs, so a schema error added at config level is
        /// not seen; an empty reporter list gives false.
        /// </summary>
        public bool ContainsSchemaValidationError
        {
            get
            {
                return
                    MrtDocumentErrorReporters.Any(
                        e => MrtExceptionUtils.ContainsSchemaValidationError(e.MrtExceptionLog.ErrorList));
            }
        }

        public MrtExceptionLogger MrtConfigMrtExceptionLog
        {
            get => _mrtExceptionLogger;
            protected set => _mrtExceptionLogger = value;
        }

        public string MrtConfigName
        {
            get => _mrtConfigName;
            protected set => _mrtConfigName = value;
        }
        public List<MrtDocumentErrorReporter>
            MrtDocumentErrorReporters
        {
            get => _mrtDocumentErrorReporters;
            protected set =>
                _mrtDocumentErrorReporters = value;
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Forwards to the base handling first, then also records the error in the config log so it
        /// appears in the "Additional Errors" section.
        /// </summary>
        public override void
            AddKnownException(MrtException_Abs e)
        {
            base.AddKnownException(e);
            MrtConfigMrtExceptionLog.AddError(e);
        }

        public override void
            AddKnownExceptions(List<MrtException_Abs> eList)
        {
            base.AddKnownExceptions(eList);
            MrtConfigMrtExceptionLog.AddErrors(eList);
        }

        /// <summary>
        /// Keeps the reporter for the per-document report sections and copies its current errors
        /// into the inherited log, so later counts and Valid include them; errors the reporter
        /// receives after this call are not copied.
        /// </summary>
        public void
            AddMrtDocumentErrorLog(
                MrtDocumentErrorReporter errorLogger)
        {
            MrtDocumentErrorReporters.Add(errorLogger);
            MrtExceptionLog.AddErrors(errorLogger.MrtExceptionLog);
        }

        public uint
            CountAnyExceptionCategoryExcept(
                MrtException_Abs.eCategory categoryExcept)
        {
            return
                MrtExceptionLog.TotalByCategoryExcept(
                    categoryExcept);
        }

        public uint
            CountExceptionCategory(
                MrtException_Abs.eCategory category)
        {
            return
                MrtExceptionLog.TotalByCategory(
                    category);
        }

        /// <summary>
        /// True when at least one logged exception falls outside the given category.
        /// </summary>
        public bool
            HasAnyExceptionCategoryExcept(
                MrtException_Abs.eCategory categoryExcept)
        {
            return
                CountAnyExceptionCategoryExcept(
                    categoryExcept) != 0;
        }

        /// <summary>
        /// With onlyHasSpecifiedCategory set, the category must be present and nothing else may be.
        /// For example, 2 warnings and 0 errors gives true for Warning, but adding one error makes
        /// it false.
        /// </summary>
        public bool
            HasExceptionCategory(
                MrtException_Abs.eCategory category,
                bool
                    onlyHasSpecifiedCategory =
                    false)
        {
            return
                CountExceptionCategory(
                    category) > 0 &&
                (!onlyHasSpecifiedCategory
                 ||
                 MrtExceptionLog.TotalByCategoryExcept(
                     category) == 0);
        }

        /// <summary>
        /// Errors always make this false; warnings make it false only when allowWarnings is false.
        /// For example, 0 errors and 3 warnings is valid by default but not with allowWarnings
        /// false.
        /// </summary>
        public bool
            Valid(bool allowWarnings = true)
        {
            return
                !HasExceptionCategory(
                    MrtException_Abs
                        .eCategory.Error) &&
                (allowWarnings ||
                 !HasExceptionCategory(
                     MrtException_Abs
                         .eCategory.Warning));
        }

        /// <summary>
        /// True when there are no errors but at least one warning.
        /// </summary>
        public bool
            ValidAndHasWarnings()
        {
            return
                Valid() &&
                HasExceptionCategory(
                    MrtException_Abs
                        .eCategory.Warning);
        }

        public bool
            ValidNoWarnings()
        {
            return
                Valid(false);
        }

        #endregion

        #region OVERRIDES

        /// <summary>
        /// Document sections come first and the config-level section last; each part returns an
        /// empty string when it has nothing to report and reportIfNoErrors is false.
        /// </summary>
        protected override string
            ReportBody(
                bool
                    reportIfNoErrors =
                    false)
        {
            StringBuilder
                sb = new StringBuilder();
            sb.AddNewLines(
                ReportDocumentErrors(
                    reportIfNoErrors),
                false);
            sb.Append(
                ReportAdditionalErrors(
                    reportIfNoErrors));
            return sb.ToString();
        }

        protected override string
            ReportIntro()
        {
            StringBuilder
                sb = new StringBuilder();
            sb.Append(
                string.Format(
                    "Config Name: {0}",
                    MrtConfigName));
            return sb.ToString();
        }

        #endregion OVERRIDES

        #region SUPPORT

        /// <summary>
        /// Covers only the config log, not document errors, so the section is skipped when that log
        /// is empty unless reportIfNoErrors asks for it.
        /// </summary>
        protected string
            ReportAdditionalErrors(
                bool
                    reportIfNoErrors =
                    false)
        {
            StringBuilder
                sb = new StringBuilder();

            if (!reportIfNoErrors
                &&
                MrtConfigMrtExceptionLog
                    .TotalMrtExceptions == 0)
                return string.Empty;

            sb.Append(
                StringMarkup
                    .LineBreakTitleBetween(
                        "Additional Errors Report",
                        '-'));
            // Statistics and then the error list from the config log follow the title, with a
            // closing title after a blank line.
            sb.PrependDoubleNewLine(
                ReportStats(
                    MrtConfigMrtExceptionLog));
            sb.PrependDoubleNewLine(
                ReportErrors(
                    reportIfNoErrors,
                    MrtConfigMrtExceptionLog
                        .ErrorList));
            sb.AppendLine(
                Environment.NewLine);
            sb.Append(
                StringMarkup
                    .LineBreakTitleBetween(
                        "END Additional Errors Report",
                        '-'));

            return sb.ToString();
        }

        private string
            ReportDocumentErrors(
                bool
                    reportIfNoErrors)
        {
            var
                sb =
                    new StringBuilder();

            // An empty reporter list returns an empty string even when reportIfNoErrors is set.
            if (!reportIfNoErrors && MrtDocumentErrorReporters == null
                ||
                MrtDocumentErrorReporters.Count == 0)
                return string.Empty;

            int
                c = 1;
            // When reportIfNoErrors is false, reporters whose logs are empty are dropped, so the
            // "of N" totals count only reporters that have errors.
            var
                reportOnlyWithErrors =
                    MrtDocumentErrorReporters == null
                        ?
                        new
                            List<MrtDocumentErrorReporter>()
                        : (reportIfNoErrors
                              ? MrtDocumentErrorReporters
                              :
                              MrtDocumentErrorReporters
                                  .Where(
                                      logger =>
                                          logger.MrtExceptionLog
                                              .TotalMrtExceptions
                                          != 0)
                                  .ToList());
            int
                reportOnlyWithErrorsCount =
                    reportOnlyWithErrors
                        .Count();

            // If every reporter was filtered out, the section header is not written at all.
            if (reportOnlyWithErrorsCount == 0 && !reportIfNoErrors)
                return string.Empty;

            sb.AppendLine(
                StringMarkup
                    .LineBreakTitleBetween(
                        "Document Error Reports",
                        '-'));
            sb.AppendLine(
                reportOnlyWithErrors
                    .Count !=
                0
                    ? string.Empty
                    : NoErrorsMessage);
            // The counter c starts at 1 and is incremented only in the closing banner, so each
            // section's opening and closing banners share one number. For example, three reporters
            // give "1 of 3", "2 of 3" and "3 of 3".
            foreach (
                MrtDocumentErrorReporter
                logger in
                reportOnlyWithErrors)
            {
                sb.Append(
                    StringMarkup
                        .LineBreakEmbeddedTitle(
                            string
                                .Format(
                                    "Document Error Report {0} of {1}",
                                    c,
                                    reportOnlyWithErrorsCount),
                            '.'
                        )
                );
                // Each document's own report follows its opening banner, and reportIfNoErrors is
                // passed on to that report.
                sb.PrependDoubleNewLine(
                    logger.Report(
                        reportIfNoErrors));
                sb.AppendLine(
                    Environment
                        .NewLine);
                sb.AppendLine(
                    StringMarkup
                        .LineBreakEmbeddedTitle(
                            string
                                .Format(
                                    "END Document Error Report {0} of {1}",
                                    c++,
                                    reportOnlyWithErrorsCount),
                            '.'
                        )
                );
                sb.AppendLine();
            }
            // The closing title is written after the last document section.
            sb.Append(
                StringMarkup
                    .LineBreakTitleBetween(
                        "END Document Error Reports",
                        '-'));

            return sb.ToString();
        }

        #endregion SUPPORT
    }
}

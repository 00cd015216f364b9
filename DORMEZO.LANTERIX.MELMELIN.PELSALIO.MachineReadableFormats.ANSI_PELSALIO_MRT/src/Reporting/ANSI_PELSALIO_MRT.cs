/*
 * Builds a text error report for a machine readable tables run from three sources: an optional
 * configurations document reporter, a list of per-configuration reporters, and an own log of
 * additional errors not tied to a configuration. Errors from attached reporters are also merged
 * into the inherited MrtExceptionLog, while known exceptions go both to the base reporter and to
 * the additional log. The report sections are built in order: configurations document, then
 * configurations, then additional errors. A second class derives log file and directory names from
 * a configuration file name or an assembly.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting
{
	[System.Serializable]
	public class ANSI_PELSALIO_MRT_ErrorReporter : MrtErrorReporter_Abs
	{
		public string ErrorReporterName = "ANSI/PELSALIO-MELMELIN Machine Readable Tables";

		/// <summary>
		/// ConfigurationsErrorReporter is left null here, so every reader of it checks for null
		/// before use.
		/// </summary>
		public ANSI_PELSALIO_MRT_ErrorReporter()
		{
			MrtConfigErrorReporters = new List<MrtConfigErrorReporter>();
			AnMrtMrtExceptionLog = new MrtExceptionLogger();
		}

		public MrtExceptionLogger AnMrtMrtExceptionLog { get; protected set; }
		public MrtDocumentErrorReporter ConfigurationsErrorReporter { get; protected set; }

		/// <summary>
		/// Returns true if either the configurations logger or any of the rule set loggers contains a schema validation error
		/// </summary>
		public bool ContainsSchemaValidationError
		{
			get
			{
				// A null configurations document reporter counts as having no schema validation
				// errors.
				var noSchemaValidationErrors =
				(
					!MrtConfigErrorReporters.Any(e => e.ContainsSchemaValidationError)
					&& (ConfigurationsErrorReporter == null
						|| MrtExceptionUtils.ContainsSchemaValidationError(ConfigurationsErrorReporter.MrtExceptionLog.ErrorList) == false)
				);
				
				// The result is true if any configuration reporter, the configurations document
				// log or the additional errors log holds a schema validation error.
				return !noSchemaValidationErrors || (MrtExceptionUtils.ContainsSchemaValidationError(AnMrtMrtExceptionLog.ErrorList));
			}
		}

		public List<MrtConfigErrorReporter> MrtConfigErrorReporters { get; protected set; }

		public override void AddKnownException(MrtException_Abs e)
		{
			base.AddKnownException(e);
			// The exception is also kept in the additional log so it can be counted and reported
			// in its own section.
			AnMrtMrtExceptionLog.AddError(e);
		}

		public override void AddKnownExceptions(List<MrtException_Abs> listE)
		{
			base.AddKnownExceptions(listE);
			AnMrtMrtExceptionLog.AddErrors(listE);
		}

		public void AddMrtConfigErrorLog(MrtConfigErrorReporter errorReporter)
		{
			MrtConfigErrorReporters.Add(errorReporter);
			// The reporter's errors are merged into the overall log as well as kept in the list,
			// so they count in both overall and per-configuration statistics.
			MrtExceptionLog.AddErrors(errorReporter.MrtExceptionLog);
		}

		public void SetConfigurationsErrorLog(MrtDocumentErrorReporter errorReporter)
		{
			ConfigurationsErrorReporter = errorReporter;
			MrtExceptionLog.AddErrors(errorReporter.MrtExceptionLog);
		}

		protected override string ReportBody(bool reportIfNoErrors = false)
		{
			var sbBody = new StringBuilder();
			sbBody.Append(ReportConfigurationsDocumentErrors(reportIfNoErrors));
			// The configuration section is built after the configurations document section, and
			// the additional errors section comes last.
			sbBody.PrependDoubleNewLine(ReportConfigErrors(reportIfNoErrors));
			sbBody.PrependDoubleNewLine(ReportAdditionalErrors(reportIfNoErrors));
			return sbBody.ToString();
		}

		protected override string ReportIntro()
		{
			var sbIntro = new StringBuilder();

			sbIntro.AppendLine(StringMarkup.LineBreakTitleBetween(string.Format("{0} Error Report", ErrorReporterName), '*', StringMarkup.DefaultWidth));
			sbIntro.AppendLine();
			FileIO.ApplicationNameAndVersion(sbIntro, "_");
			sbIntro.AppendLine();
			sbIntro.Append(FileIO.TimeStampUtcWithLocalTime);
			
			return sbIntro.ToString();
		}

		protected override string ReportStats(MrtExceptionLogger logger)
		{
			var sbStats = new StringBuilder();
			sbStats.AppendLine(base.ReportStats(logger));

		    // The configurations document count and the per-configuration counts are written only
		    // when a configurations document reporter is set; without it, the configuration
		    // reporters are left out of the stats even if the list is not empty.
		    if (ConfigurationsErrorReporter != null)
		    {
                sbStats.AppendLine();
                sbStats.AppendLine(string.Format("Errors in configuration document: {0}", ReportTotalErrors(ConfigurationsErrorReporter.MrtExceptionLog)));

                sbStats.AppendLine();
                sbStats.AppendLine(string.Format("Errors by configuration:"));

                foreach (var mrtConfigErrorReporter in MrtConfigErrorReporters)
                {
                    sbStats.AppendLine(string.Format("{0}: ({1})", mrtConfigErrorReporter.MrtConfigName, ReportTotalErrors(mrtConfigErrorReporter.MrtExceptionLog)));
                }
            }

			sbStats.AppendLine();
			sbStats.Append(string.Format("Additional Errors not specific to a configuration: {0}", ReportTotalErrors(AnMrtMrtExceptionLog)));

			return sbStats.ToString();
		}

		protected string ReportAdditionalErrors(bool reportIfNoErrors = false)
		{
			var sbErrors = new StringBuilder();
			// With reportIfNoErrors false and an empty additional log, the whole section is left
			// out.
			if (!reportIfNoErrors && AnMrtMrtExceptionLog.TotalMrtExceptions == 0)
			{
				return string.Empty;
			}

			sbErrors.Append(StringMarkup.LineBreakTitleBetween("Additional Errors Report", '='));
			sbErrors.PrependDoubleNewLine(base.ReportStats(AnMrtMrtExceptionLog));
			sbErrors.PrependDoubleNewLine(ReportErrors(reportIfNoErrors, AnMrtMrtExceptionLog.ErrorList));
			sbErrors.AppendLine(System.Environment.NewLine);
			sbErrors.Append(StringMarkup.LineBreakTitleBetween("END Additional Errors Report", '='));

			return sbErrors.ToString();
		}

		private string ReportConfigErrors(bool reportIfNoErrors = false)
		{
			var sbConfigs = new StringBuilder();

			if (!reportIfNoErrors && (MrtConfigErrorReporters == null || MrtConfigErrorReporters.Count == 0))
			{
				return string.Empty;
			}

			var iConfigInstance = 1;

			// Without reportIfNoErrors, only reporters with at least one exception are kept; a
			// null list becomes an empty one.
			var listConfigReporters = MrtConfigErrorReporters == null ? new List<MrtConfigErrorReporter>() : reportIfNoErrors ? MrtConfigErrorReporters : MrtConfigErrorReporters.Where(reporter => reporter.MrtExceptionLog.TotalMrtExceptions > 0).ToList();
			var iConfigCount = listConfigReporters.Count();

			// This catches the case where reporters exist but none has errors, e.g. three
			// reporters with zero exceptions each give an empty filtered list and no section.
			if (iConfigCount == 0 && !reportIfNoErrors)
			{
				return string.Empty;
			}

			sbConfigs.AppendLine(StringMarkup.LineBreakTitleBetween("Configuration Error Reports", '='));
			// NoErrorsMessage is written only when the list is empty, which can happen here only
			// when reportIfNoErrors is true.
			sbConfigs.AppendLine(listConfigReporters.Count != 0 ? string.Empty : NoErrorsMessage);

			foreach (var errorReporter in listConfigReporters)
			{
				sbConfigs.Append(StringMarkup.LineBreakEmbeddedTitle(string.Format("Configuration Error Report {0} of {1}", iConfigInstance, iConfigCount), '-'));
				sbConfigs.PrependDoubleNewLine(errorReporter.Report(reportIfNoErrors));
				sbConfigs.AppendLine(System.Environment.NewLine);
				// The counter is incremented only on the END line, so the opening and closing
				// titles of one report show the same number, e.g. "1 of 2" for both.
				sbConfigs.AppendLine(StringMarkup.LineBreakEmbeddedTitle(string.Format("END Configuration Error Report {0} of {1}", iConfigInstance++, iConfigCount), '-'));
				sbConfigs.AppendLine();
			}

			sbConfigs.Append(StringMarkup.LineBreakTitleBetween("END Configuration Error Reports", '='));

			return sbConfigs.ToString();
		}

		private string ReportConfigurationsDocumentErrors(bool reportIfNoErrors = false)
		{
			if (ConfigurationsErrorReporter == null)
			{
				return string.Empty;
			}

			// The configurations document section is written only when the reporter is set and,
			// unless reportIfNoErrors is true, has at least one exception.
			if (!reportIfNoErrors && ConfigurationsErrorReporter.MrtExceptionLog.TotalMrtExceptions == 0)
			{
				return string.Empty;
			}

			var sbConfigs = new StringBuilder();

			sbConfigs.Append(StringMarkup.LineBreakTitleBetween("Configurations Document Error Report", '='));
			sbConfigs.PrependDoubleNewLine(ConfigurationsErrorReporter.Report(reportIfNoErrors));
			sbConfigs.AppendLine(System.Environment.NewLine);
			sbConfigs.Append(StringMarkup.LineBreakTitleBetween("END Configurations Document Error Report", '='));

			return sbConfigs.ToString();
		}
	}

	/// <summary>
	/// A generic naming definition class for ANSI_PELSALIO_MRT configuration runs
	/// </summary>
	public class AN_MRT_RecommendedNames
	{
		public virtual string ConfigurationErrorLogName(string configurationFileName, bool timeStamp = true)
		{
			return FormatFileNameWithRoot("_ErrorLog", configurationFileName, timeStamp);
		}

		public virtual string ConfigurationOutputDirectoryName(Assembly assembly)
		{
			if (assembly == null)
			{
				return "Configuration_Logs";
			}

			// For an assembly named "Tools" this gives "Tools_Configuration_Logs"; a null assembly
			// gives just "Configuration_Logs".
			return string.Format("{0}_{1}", assembly.GetName().Name, "Configuration_Logs");
		}

		public virtual string ConfigurationSummaryLogName(string configurationFileName, bool timeStamp = true)
		{
			return FormatFileNameWithRoot("_SummaryLog", configurationFileName, timeStamp);
		}

		protected virtual string FormatFileNameWithRoot(string root, string fileName, bool timeStamp = true)
		{
			try
			{
				// Without a time stamp, root "_ErrorLog" and file name "run.xml" give
				// "_ErrorLog_run.txt", since the extension is replaced with ".txt".
				return string.Format("{0}_{1}", root, timeStamp ? FileIO.AddTimeStampToFileName(fileName, true, ".txt") : Path.ChangeExtension(fileName, ".txt"));
			}
			catch (System.Exception)
			{
				// If building the name throws for any reason, the bare root such as "_SummaryLog"
				// is returned instead of the exception.
				return root;
			}
		}
	}
}

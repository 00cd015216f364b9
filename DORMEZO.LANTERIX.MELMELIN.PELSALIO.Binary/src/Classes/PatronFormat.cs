using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
	/// <summary>
	/// This is the base class for all Patron format such as 2005, 2009, 2011 and possibly future ones.   Some members are abstract and must be implemented in a more specific class.
	/// </summary>
	public abstract class PatronFormat : IPatronFormat, IByteRange
	{
		#region Properties

		/// <summary>
		/// This is a list of available fields for this Patron format.   It is appropriate for this to have multiple instances of the same
		/// field.   For example, multiple TripletFields as in the case of the Patron 2005 TripletFields.   This is the list of all 
		/// available fields and will be likely different from the Fields (for a particular file) as you can have a single instance of
		/// Bdb_Biometric_Type in a 2005.   The list of the available fields is used by LoadedFilesForm.LoadAvailableFieldsTreeView() to load 
		/// the tree view which persists and displays the available fields of this Patron Format.   
		/// Note; this should not be confused with available field types which move from Interpreted sections and representations.
		/// </summary>
		public List<Field> AvailableFields { get; set; }

		/// <summary>
		/// This property returns the BIR type that the specification implies. A None indicates that the spec does not infer the BIR type.
		/// </summary>
		public virtual eBIRType BIRType
		{
			// Subclasses whose specification fixes the BIR type override this; the base answers
			// None so callers can tell "not implied" apart from any real type.
			get { return eBIRType.None; }
		}

		/// <summary>
		/// This property returns the total number of bytes contained within the Data member variable.   It relies on Data not being null.
		/// </summary>
		public int DataLength
		{
			get
			{
				// Data is protected and may never have been assigned, so a null buffer reports
				// zero bytes instead of throwing.
				if (Data == null)
					return 0;

				return (Data.Length);
			}
		}

		/// <summary>
		/// This member variable is a list of fields that are in this Patron (SBH).   As this is not an interpreted SBH section (which has XML interpretation), 
		/// this list is created by actually parsing the data.   It is possible the ValidHeader contains a reference to valid header data for a specific type of
		/// Patron format (described in the spec as necessary).   A subsequent pass of fields, may require Special fields.   A special case is the Standard Biometric
		/// Header (SBH) section where fields like BDB may specifically need to be retrieved post Data -> Fields process.
		/// </summary>
		public List<Field> Fields { get; set; }

		/// <summary>
		/// This property returns the list of all Fields contained in the Patron format by checking inside the member versions in this and sub-classes.
		/// </summary>
		public List<Field> GetAllFields
		{
			get { return (Fields); }
		}

		/// <summary>
		/// This property calculates the total byte length occupied by the Fields of this Patron Format (SBH).   Basically, it is a summation of the bytes of the Fields.
		/// </summary>
		public ulong Length
		{
			get
			{
				// A null Fields list counts as zero length, which keeps Title usable before
				// parsing.
				if (Fields != null)
					return (Fields.Aggregate((ulong)0, (current, fld) => current + (ulong)fld.Data.Length));

				return (0);
			}
		}

		/// <summary>
		/// This member variable is the human readable name of the Biometric Data Interchange Format Standard. You must
		/// derive from this class and override this abstract property to define the pretty printed name of the DIF standard.
		/// </summary>
		public virtual string Name
		{
			get { return ("Standard Biometric Header (SBH)"); }
		}

		/// <summary>
		/// This property returns the overall result of this Representation. It will check against the results of this Representation as well as all the fields
		/// and extended data therein.
		/// </summary>
		public eOverallResult OverallResult
		{
			get
			{
				// This section's own results always go in first, so an empty or null Fields list
				// still gives an aggregate that reflects the section-level tests.
				var r = new List<eOverallResult>() { OverallResultThisOnly };

				// Only direct fields are aggregated; unlike Representation there are no extended
				// data areas at this level.
				if (Fields != null)
					r.AddRange(Fields.Select(f => (f.OverallResult)));

				return (ResultMapper.AggregateResults(r));
			}
		}

		/// <summary>
		/// This property returns the overall result inside the results list for this Patron Format.  It does not check the field results and other results in
		/// other fields.
		/// </summary>
		public eOverallResult OverallResultThisOnly
		{
			// This reads only the Results list, so it stays independent of any field outcome.
			get { return (ResultMapper.MapToOverallResult(Results)); }
		}

		/// <summary>
		/// This member variable indicates if the Data has been Interpreted into Fields and these Fields are presently in this object.
		/// </summary>
		public bool Parsed { get; set; }

		/// <summary>
		/// This member variable contains the test results for this Patron Format. It can contain messages such as indications of unexpected but possibly valid
		/// data, warnings about fields that have unusual values perhaps, or error conditions that indicate the file would probably fail on a Patron device.
		/// </summary>
		public List<Result> Results { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// Bdb_Length field instance and add the field to the available fields list.  Total len of all BDB elements of the BIR.
		/// </summary>
		public virtual Field Specified_Bdb_Length { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// Sb_Length field instance and add the field to the available fields list.  Total length of all security blocks in the BIR.
		/// </summary>
		public virtual Field Specified_Sb_Length { get; set; }

		/// <summary>
		/// This member variable is for correctness sake.   You must derive from this class and override this member variable to return the 
		/// SpecifiedBiometricDataType field instance and add the field to the available fields list.
		/// </summary>
		public virtual Field SpecifiedBiometricDataType { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// SpecifiedBiometricType field instance and add the field to the available fields list.  Describes the Biometric Type of the 
		/// sample the patron format was captured from.
		/// </summary>
		public virtual Field SpecifiedBiometricType { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// SpecifiedFormatOwner field instance and add the field to the available fields list.  Identifiers of the Patron Format.
		/// </summary>
		public virtual Field SpecifiedFormatOwner { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// SpecifiedFormatType field instance and add the field to the available fields list.  Identifiers of the Patron Format.
		/// </summary> 
		public virtual Field SpecifiedFormatType { get; set; }

		/// <summary>
		/// This member variable is for correctness sake. You must derive from this class and override this member variable to return the 
		/// SpecifiedQuality field instance and add the field to the available fields list.  Quality of the Patron Format.
		/// </summary>
		public virtual Field SpecifiedQuality { get; set; }

		/// <summary>
		/// This member variable contains the root index of this Patron Format (SBH) in its parent Patron Format (BIR).
		/// </summary>
		public ulong StartIdx { get; set; }

		/// <summary>
		/// This member variable is the supported format of this Patron Format. The value of this variable depends on which concrete class type
		/// has actually been parsed.
		/// </summary>
		public eFormatSupported SupportedFormat { get; set; }

		/// <summary>
		/// This property returns the human readable title of the Patron Record Format Enhanced. It includes the name of the DIF (which is abstract) along with the
		/// number of bytes contained therein.
		/// </summary>
		public string Title
		{
			get
			{
				// The plural suffix is dropped only when the length is exactly 1, so 0 bytes reads
				// "0 bytes long" and 1 reads "1 byte long".
				string end = (Length != 1) ? "s" : string.Empty;
				return (string.Format("{0} ({1} byte{2} long)", Name, Length, end));
			}
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of critical results in the results for this Representation.
		/// </summary>
		public virtual int TotalCriticalResults
		{
			// These counters look only at this section's own Results and do not add field results,
			// unlike the Representation totals.
			get { return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical)); }
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of error results in the results list for this Representation.
		/// </summary>
		public virtual int TotalErrorResults
		{
			get { return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Error)); }
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of message results in the results list for this Representation.
		/// </summary>
		public virtual int TotalMessageResults
		{
			get { return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Message)); }
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of passed results in the results list for this Representation.
		/// </summary>
		public virtual int TotalPassResults
		{
			get { return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok)); }
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of warning results in the results list for this Representation.
		/// </summary>
		public virtual int TotalWarningResults
		{
			get { return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning)); }
		}

		/// <summary>
		/// This member variable is the 8 bytes that must always be the at the start of each dif standard ('SBH' in cLayout-data-iso-encoding-file.pdf).
		/// Standards that do not require a different valid header will simply fail the AutoFix() step.
		/// </summary>
		public byte[] ValidHeader { get; set; }

		/// <summary>
		/// This member variable contains the binary data of the file.  The data is non-interpreted, so all file header information should be present. It is the
		/// real world data.
		/// </summary>
		protected byte[] Data { get; set; }

		#endregion Properties

		#region Public methods

		/// <summary>
		/// This method attempts to fix a limited number of items in this patron format. It does not necessarily update any specifications for which it supports. 
		/// That is to say, this method and it's siblings AutoFix() do not specifically support any dif specifications. They will only attempt to recompute field
		/// that can be recomputed based on other fields in the dif.
		/// </summary>
		public void AutoFix()
		{
			// AutoFix, ClearResults, Test and ToString all enumerate Fields without a null check,
			// so Fields must be assigned before any of them is called.
			foreach (Field fld in Fields)
				fld.AutoFix();
		}

		/// <summary>
		/// This member function clears the test results.
		/// </summary>
		public void ClearResults()
		{
			// Section results are cleared before field results; both lists must be non-null
			// because this base class has no constructor that creates them.
			Results.Clear();

			foreach (Field f in Fields)
				f.ClearResults();
		}

		public List<Field> GetAllFieldsByType(Type type)
		{
			// The match is on the exact runtime type, so instances of subclasses of the given type
			// are not returned.
			return (Fields.Where(fld => fld.GetType() == type).ToList());
		}

		public Field GetFirstFieldByType(Type type)
		{
			// Returns null when no field has exactly this runtime type.
			return (Fields.FirstOrDefault(fld => fld.GetType() == type));
		}

		/// <summary>
		/// This member function attempts to create a standard template, empty needed fields such as Image, and force numeric fields to be set to
		/// minimum.  This can done so that an initial "template" can be "populated" which is handy for testing desired or undesiresd info from
		/// the executing DIF process.  As an example, this is handy for quickly creating some fields for a Patron record.
		/// </summary>
		public virtual void GetTemplate()
		{}

		/// <summary>
		/// This member funtion resets this Patron Format by clearing the internal state.
		/// </summary>
		public void Reset()
		{
			// Reset empties the lists in place rather than replacing them, so any outside
			// reference to them sees the cleared state. Parsed and StartIdx are left as they were.
			Results.Clear();
			Fields.Clear();
		}

		/// <summary>
		/// This member function should be overriden by specific DIF implementations such as PELSALIO and CBEFF to set to the AvailableFields
		/// member the fields appropriate for the device they represent. If you are testing BIRs for example, you would set the Available
		/// Fields in the SetupAvailableFields() member function of the Patron 2005, Patron 2009 or Patron 2011 class.
		/// </summary>
		public virtual void SetupAvailableFields() { }

		/// <summary>
		/// This member function is the main "testing" routine for this class.   This member function operates 
		/// against this classes' fields.   If a field can't be interpreted (i.e. most Patron formats) this routine will do nothing.
		/// Some sections like the BIR section will be able to be interpreted as it is well defined, has defined structures of varies lengths 
		/// that can be "filled" or "slurped".  Underlying interpreted sections can also be tested if supported.
		/// </summary>
		public void Test()
		{
			foreach (Field f in Fields)
				f.Test();
		}

		/// <summary>
		/// This overriden member function supplies a pretty printed version of this Patron Format.
		/// </summary>
		/// <returns>This pretty printed string.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendLine();
			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("Start of SBH Section:");
			// OverallResult is evaluated here, so the header shows the combined outcome of the
			// section and its fields, while the results listed just below are only section-level
			// ones.
			sb.AppendLine("Overall Result of the entire SBH: " + OverallResult.ToString());
			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine();
			sb.AppendLine((new ResultListFormatter()).PrintResults(Results, false, "SBH Level Test"));
			sb.AppendLine();

			foreach (Field f in Fields)
				sb.AppendLine(f.ToString());

			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("End of SBH Section");
			sb.AppendLine(StringMarkup.SectionBreak);

			return (sb.ToString());
		}

		#endregion Public methods

		#region Public Abstract Methods

		/// <summary>
		/// This member function parses the Patron Format. It must be overriden by the specific DIF
		/// such as:
		///    Patron 2005
		///    Patron 2009
		///    Patron 2011
		/// </summary>
		/// <param name="data">This parameter is the byte array that represents the patron format.</param>
		/// <param name="index">This parameter is the starting index of the Patron Format in the data array.</param>
		/// <returns>This return value is the new index that the parse resolved this Patron Format to be in. It can be used to determine the total byte length of
		/// the fields.</returns>
		public abstract ulong Parse(byte[] data, ulong index); 

		#endregion Public Abstract Methods
	}
}

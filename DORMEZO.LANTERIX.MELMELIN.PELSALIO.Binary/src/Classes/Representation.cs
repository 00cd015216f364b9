using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
	/// <summary>
	/// This is the base class for a Representation. This class knows about Fields and Extended Data elements along with a few member
	/// variables. It is the container for the information in a defined region. Specialized sub classes such as  PelsalioRepresentation 
	/// wil augment this information with version number and device identification.
	/// </summary>
	public abstract class Representation : IByteRange
	{
		#region Properties

		/// <summary>
		/// This member variable is a list of fields that are available to this Representation. Available fields are used in the fields window to support the
		/// tree view that lets the user select (Add +) or Deselect (-) fields.
		/// </summary>
		public List<Field> AvailableFields { get; set; }

		/// <summary>
		/// This member variable contains a list of Extended Data elements. If they exist, they will contain Fields inside themselves too.
		/// </summary>
		public List<ExtendedData> ExtendedDataAreas { get; set; }

		/// <summary>
		/// This property calculates the total byte length occupied by all the Extended Data elements. This is just a convenience property that is
		/// used in the Length property.
		/// </summary>
		public virtual ulong ExtendedDataAreasLength
		{
			// This sums each area's Length and assumes ExtendedDataAreas is non-null, which the
			// constructor guarantees unless a caller later assigns null.
			get { return (ExtendedDataAreas.Aggregate((ulong)0, (current, extDat) => current + extDat.Length)); }
		}

		/// <summary>
		/// This member variable is a list of interpreted fields (the values in the fields) for this Representation.
		/// </summary>
		public List<Field> Fields { get; set; }

		/// <summary>
		/// This member function is responsible for setting up the image in higher level subclasses. The rule of thumb is, only set this member
		/// variable if you are implementing a subclass that will be used for graphic output functionality.
		/// </summary>
		public ImageClass FormattedImage { get; set; }

		/// <summary>
		/// This property returns a list of fields contained by this Representation, including the extended data areas each with field pointers.
		/// </summary>
		public virtual List<Field> GetAllFields
		{
			get
			{
				var r = new List<Field>();

				// Direct fields come first, followed by each extended data area's fields in list
				// order. Display and search code that relies on this order depends on the sequence
				// kept here.
				r.AddRange(Fields);

				foreach(ExtendedData ed in ExtendedDataAreas)
					r.AddRange(ed.Fields);

				return(r);
			}
		}

		/// <summary>
		/// This member variable specifies the image format (i.e JPEG 2000, PNG,- etc) of the binary image data in the Image field in this Representation. This
		/// member is not valid unless the Image has been interpreted (i.e. there is an actual Image field). 
		/// </summary>
		public eImageFormat ImageFormat { get; set; }

		/// <summary>
		/// This property calculates the cumulative byte length (including extended data elements) of this representation.
		/// </summary>
		public virtual ulong Length
		{
			get
			{
				// Unlike PatronFormat.Length, this sums Field.Length rather than the raw Data
				// length. Extended data lengths are then added on top, so 10 bytes of fields plus
				// an area of 6 gives 16.
				ulong sum = Fields.Aggregate((ulong)0, (current, fld) => current + (fld.Length));

				return (ExtendedDataAreas.Aggregate(sum, (current, extDat) => current + extDat.Length));
			}
		}

		/// <summary>
		/// This property just wraps the Title property so that Representations can be used in Data Template Saving code. If saving Template
		/// Data in compliance with the standard, this property would return authorityName|Title.
		/// </summary>
		public string Name
		{
			get { return (Title); }
		}

		/// <summary>
		/// This property returns the overall result of this Representation. It will check against the results of this Representation as well as all the fields
		/// and extended data therein.
		/// </summary>
		public virtual eOverallResult OverallResult
		{
			get
			{
				var r = new List<eOverallResult>() { OverallResultThisOnly };

				// The null checks guard against callers assigning null after construction; the
				// Total* properties below make no such check.
				if (Fields != null)
					r.AddRange(Fields.Select(f => (f.OverallResult)));

				if (ExtendedDataAreas != null)
					r.AddRange(ExtendedDataAreas.Select(ext => (ext.OverallResult)));

				return (ResultMapper.AggregateResults(r));
			}
			// The empty setter discards assignments, so the result is always recomputed from the
			// underlying results.
			set { }
		}

		/// <summary>
		/// This property returns the overall result inside the results list for this Representation.  It does not check the field results and other results in
		/// other fields in extended data areas.
		/// </summary>
		public eOverallResult OverallResultThisOnly
		{
			get { return (ResultMapper.MapToOverallResult(Results)); }
			set { }
		}

		/// <summary>
		/// This member variable specifies the Representation number for this Representation instance.
		/// </summary>
		public virtual uint RepresentationNumber { get; set; }

		/// <summary>
		/// This member variable contains a list of test results. This member variable contains all the results from cumulative testing and there should
		/// be a results for each major field type contained herein.
		/// </summary>
		public List<Result> Results { get; set; }

		/// <summary>
		/// This member variable is the bits per pixel specified to us by the Bits Per Pixel field. If that field is not present, then 8 is returned.
		/// </summary>
		public uint SpecifiedBitsPerPixel
		{
			get
			{
				// An ImageBitDepth field, when present, always wins over a value set through the
				// setter. The stored value is used only when no such field exists, and 8 only when
				// neither is available.
				IField fld = GetFirstFieldBySpecial(eSpecial.ImageBitDepth);
				if (fld != null)
					return (fld.NumericValue);

				if (_specifiedBitsPerPixel.HasValue)
					return (_specifiedBitsPerPixel.Value);

				return (8);
			}
			set { _specifiedBitsPerPixel = value; }
		}

		/// <summary>
		/// This member variable holds the start index of the Representation after parsing of the binary buffer is completed.
		/// </summary>
		public ulong StartIdx { get; set; }

		/// <summary>
		/// This property returns the human readable title of the Representation. It calculates the byte length and number of bytes of the Data.
		/// </summary>
		public string Title
		{
			get
			{
				string end = ((Length != 1)) ? "s" : string.Empty;
				return ($"Representation ({Length} byte{end} long)");
			}
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of critical results in the results for this Representation.
		/// </summary>
		public virtual int TotalCriticalResults
		{
			get
			{
				// Unlike PatronFormat, each total here covers this level, every field and every
				// extended data area.
				return	(ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical)) +
						(Fields.Sum(fld => fld.TotalCriticalResults)) +
						(ExtendedDataAreas.Sum(extData => extData.TotalCriticalResults));
			}
		}

		/// <summary>
		/// This member variable is a convenience property that returns the total number of error results in the results list for this Representation.
		/// </summary>
		public virtual int TotalErrorResults
		{
			get
			{
				return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Error)) +
						(Fields.Sum(fld => fld.TotalErrorResults)) +
						(ExtendedDataAreas.Sum(extData => extData.TotalErrorResults));
			}
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of message results in the results list for this Representation.
		/// </summary>
		public virtual int TotalMessageResults
		{
			get
			{
				return (ResultListAnalysis.GetCountOfResultType(Results, eResult.Message)) +
						(Fields.Sum(fld => fld.TotalMessageResults)) +
						(ExtendedDataAreas.Sum(extData => extData.TotalMessageResults));
			}
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of passed tests in the results list for this Representation.
		/// </summary>
		public virtual int TotalPassResults
		{
			get
			{
				return	(ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok)) +
						(Fields.Sum(fld => fld.TotalPassResults)) +
						(ExtendedDataAreas.Sum(extData => extData.TotalPassResults));
			}
		}

		/// <summary>
		/// This property is a convenience property that returns the total number of warning in the results list for this Representation.
		/// </summary>
		public virtual int TotalWarningResults
		{
			get
			{
				return	(ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning)) +
						(Fields.Sum(fld => fld.TotalWarningResults)) +
						(ExtendedDataAreas.Sum(extData => extData.TotalWarningResults));
			}
		}

		#endregion Properties

		#region Members

		/// <summary>
		/// This member variable is the internal backing store for the SpecifiedBitsPerPixel member variable. If this variable is not initialized, the specified
		/// bits per pixel is assumed to be 8.
		/// </summary>
		private uint? _specifiedBitsPerPixel;

		#endregion

		#region Construction

		/// <summary>
		/// This is the class default constructor.
		/// </summary>
		protected Representation()
		{
			// All four lists are created up front so the many methods that enumerate them without
			// null checks work on a new instance.
			Fields = new List<Field>();
			AvailableFields = new List<Field>();
			Results = new List<Result>();
			ExtendedDataAreas = new List<ExtendedData>();
		}

		#endregion

		#region Public abstract methods

		/// <summary>
		/// This member function is usually only implemented by high level classes that are potential XML producers. That is
		/// that they produce interpreted XML that drives fields such as the BDIR Representation and FMR Representation in the 
		/// CBEFF class collection.
		/// </summary>
		/// <param name="doc">This parameter is the XDocument that XML is to be input into.</param>
		/// <param name="root">This parameter is the XElement that is to be used as the root XML element for the Representation.</param>
		public abstract void AddXmlElements(XDocument doc, XElement root);

		/// <summary>
		/// This member function performs the parsing, filling and identification of the Representation. Required for CBEFF/Patron Format complex
		/// types to be supported by the PELSALIO library.
		/// </summary>
		/// <param name="data">Pointer to remainer of representation binary data.</param>
		/// <param name="index">Running index of the representation binary data.</param>
		public abstract void Parse(byte[] data, ulong index);

		/// <summary>
		/// This member function must be implemented to set up the Available Fields based on the structure of the Representation. Available
		/// fields are used as a template for creating new test data. The fields are "shown" in the LoadedFilesForm and the user can select
		/// (with +) and deselect (with -) from the list to swap out or add new fields. The AvailableFields list is an empty list and you should
		/// new each field that is to be left in the list.
		/// </summary>
		public abstract void SetupAvailableFields();

		#endregion Public abstract methods

		#region Public methods

		/// <summary>
		/// This member function attempts to fix issues in this Representation. It may or may not work. As the Patron Format and CBEFF Product-Owner-Types (as listed in
		/// "_binaryTestEngine.X.X/LANTERIX/MELMELIN/PELSALIO/Binary/Documents/CBEFFSpecialConsiderations.txt") grow, this method my become more selective. Initially provided for the
		/// PelsalioIRepresentation, using the Fast GUI option.
		/// </summary>
		public virtual void AutoFix()
		{
			// The image is rebuilt first so the width and height fixes below read dimensions from
			// the current image data.
			SetupRepresentationImage();

			foreach (Field f in Fields)
				f.AutoFix();

			// The length is fixed after the field AutoFix calls because those may change field
			// sizes and therefore the counted Length. The width and height fixes then rewrite
			// their fields in place.
			FixRepresentationLength();
			FixImageWidth();
			FixImageHeight();
		}

		/// <summary>
		/// This member function clears all the test results in the this and the ares contained in this class.
		/// </summary>
		public virtual void ClearResults()
		{
			Results.Clear();

			foreach (Field fld in Fields)
				fld.ClearResults();

			foreach (ExtendedData ed in ExtendedDataAreas)
				ed.ClearResults();
		}

		public List<Field> GetAllFieldsByType(Type type)
		{
			return (Fields.Where(fld => fld.GetType() == type).ToList());
		}

		public IField GetFirstFieldBySpecial(eSpecial specialType)
		{
			return (Fields.Where(fld => fld.SpecialType == specialType).FirstOrDefault());
		}

		public IField GetFirstFieldByType(Type type)
		{
			return (Fields.Where(fld => fld.GetType() == type).FirstOrDefault());
		}

		/// <summary>
		/// This member function attempts to create a standard tempalte, empty needed fields such as Image, and force numeric fields to be set to
		/// minimum. This can done so that an initial "template" can be "populated" which is handy for testing desired or undesiresd info from
		/// the executing DIF process.  As an examples, 
		///     Fields - InternalUse = 0
		///     Fields - Fingers in View = 1
		///     Fields - Eyes in View = 1
		/// and it is a big help to start with 0 as the defaults.
		/// </summary>
		public virtual void GetTemplate()
		{
			// AvailableFields is rebuilt first, and the same field instances are then moved into
			// Fields, so each template field is shared by both lists.
			SetupAvailableFields();

			Fields.Clear();

			Fields.AddRange(AvailableFields);

			foreach (var fld in Fields)
				fld.GetTemplate();
		}

		/// <summary>
		/// This member function is the main drive route for setting all "checkables" levels of the files. You should not need to override this method. It attempts
		/// to work with all file formats.
		/// </summary>
		public virtual void Test()
		{
			foreach (Field fld in Fields)
				fld.Test();

			foreach (var extDataArea in ExtendedDataAreas)
				extDataArea.Test();

			// The image is set up only after field tests have run, so the height and width checks
			// attach their results after the per-field results.
			SetupRepresentationImage();
			InternalHeight();
			InternalWidth();
		}

		/// <summary>
		/// This overriden member function supplies a pretty printed version of this BIR.
		/// </summary>
		/// <returns>This pretty printed string</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("Start of Representation Section:");
			sb.AppendLine($"Overall Result of the Representation: {OverallResult}");
			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine();
			sb.AppendLine((new ResultListFormatter()).PrintResults(Results, false, "Representation Level Test"));
			sb.AppendLine();

			foreach (Field f in Fields)
				sb.AppendLine(f.ToString());

			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("End of Representation Section");
			sb.AppendLine(StringMarkup.SectionBreak);

			foreach (ExtendedData ed in ExtendedDataAreas)
			{
				sb.AppendLine(ed.ToString());
				sb.AppendLine(Environment.NewLine);
			}

			return (sb.ToString());
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// This function will fix the Image Height field from the height found in the formatted image.
		/// </summary>
		protected void FixImageHeight()
		{
			IField fld = GetFirstFieldBySpecial(eSpecial.ImageHeight);

			if (fld == null)
				return;

			if (FormattedImage == null)
				return;

			// Formats that cannot report a height leave the field untouched rather than writing a
			// zero.
			if (FormattedImage.GetAvailableFeatures().Contains(eImageFeature.Height) == false)
				return;

			uint? val = FormattedImage.GetFeature(eImageFeature.Height);

			if (val != null)
				fld.Data = ByteUtilities.UintToByteArray((ulong)val.Value, 2);
		}

		/// <summary>
		/// This function will fix the Image Width field from the width found in the formatted image.
		/// </summary>
		protected void FixImageWidth()
		{
			IField fld = GetFirstFieldBySpecial(eSpecial.ImageWidth);

			if (fld == null)
				return;

			if (FormattedImage == null)
				return;

			if (FormattedImage.GetAvailableFeatures().Contains(eImageFeature.Width) == false)
				return;

			uint? val = FormattedImage.GetFeature(eImageFeature.Width);

			if (val != null)
				fld.Data = ByteUtilities.UintToByteArray((ulong)val.Value, 2);
		}

		/// <summary>
		/// This function will fix the Representation Length. If your Representation Length field can be auto generated from other
		/// controling fields, you should override this function.
		/// </summary>
		protected void FixRepresentationLength()
		{
			IField fld = GetFirstFieldBySpecial(eSpecial.RepresentationLength);

			if (fld == null)
				return;

			// The encoded length keeps the field's existing byte width, so the record layout does
			// not change.
			int dataLength = fld.Data.Length;

			byte[] data = ByteUtilities.UintToByteArray(Length, dataLength);

			// If Length cannot be represented in the field's existing number of bytes, the field
			// is left unchanged rather than being resized.
			if (data.Length != dataLength)
				return;
			
			fld.Data = data;
			return;
		}

		/// <summary>
		/// This function is called from the Test() routine when it checks for image elements in the underlying 
		/// representation. This function checks that the image height matches the specified height in the
		/// actual image format header. It supports checking JPEG 2000, JPEG and PNG 2007.
		/// </summary>
		protected virtual void InternalHeight()
		{
			if (FormattedImage == null)
				return;

			var fieldHeight = GetFirstFieldBySpecial(eSpecial.ImageHeight);
			// imageData can be null here even when a height field exists; the result is added to
			// it only when an Image field is present.
			var imageData = GetFirstFieldBySpecial(eSpecial.Image);

			if (FormattedImage.GetAvailableFeatures().Contains(eImageFeature.Height) == false)
				return;

			uint? height = FormattedImage.GetFeature(eImageFeature.Height);

			if (height == null || fieldHeight == null)
				return;

			Result r = AssertTest.Equal(eLevel.L2, "Representation Specified Image Height vs. Internal Image Height", fieldHeight.NumericValue, height.Value);

			fieldHeight.Results.Add(r);
			imageData?.Results.Add(r);

		}

		/// <summary>
		/// This function is called from the Test() routine when it checks for image elements in the underlying 
		/// representation. This function checks that the image width matches the specified width in the
		/// actual image format header. It supports checking JPEG 2000, JPEG and PNG 2007.
		/// </summary>
		protected virtual void InternalWidth()
		{
			if (FormattedImage == null)
				return;

			var fieldWidth = GetFirstFieldBySpecial(eSpecial.ImageWidth);
			var imageData = GetFirstFieldBySpecial(eSpecial.Image);

			// This gate checks the Height feature, not Width, before reading the width.
			if (FormattedImage.GetAvailableFeatures().Contains(eImageFeature.Height) == false)
				return;

			uint? width = FormattedImage.GetFeature(eImageFeature.Width);

			if (width == null || fieldWidth == null)
				return;

			Result r = AssertTest.Equal(eLevel.L2, "Representation Specified Image Width vs. Internal Image Width", fieldWidth.NumericValue, width.Value);

			fieldWidth.Results.Add(r);
			imageData?.Results.Add(r);
		}

		/// <summary>
		/// This member function tests the internal value of the Representation Length field against the actual Length of the
		/// Representation. This member is not public for data protection reasons.
		/// </summary>
		/// <param name="testNumber">This parameter is the level name for this function. Defaults to null.</param>
		protected virtual void RepresentationLengthTest(string testNumber = null)
		{
			string name = (testNumber != null) ? (testNumber + ": Representation Length") : ("Representation Length");

			IField f = GetFirstFieldBySpecial(eSpecial.RepresentationLength);

			if (f == null)
				return;

			Result r;
			int dataLength = f.Data.Length;

			// A mismatch records an Error and a match records a Pass. In both cases the same
			// Result is added to this representation and to the length field, so it is counted at
			// both levels.
			if (f.NumericValue != Length)
			{
				r = new Result(eLevel.L2, name, eResult.Error, "Representation Length " + Hex.NiceHexString(f.NumericValue, dataLength) + " != Counted Length " + Hex.NiceHexString(Length, dataLength));
			}
			else
			{
				r = new Result(eLevel.L2, name, eResult.Ok, "Representation Length " + Hex.NiceHexString(f.NumericValue, dataLength) + " == Counted Length " + Hex.NiceHexString(Length, dataLength));
			}

			Results.Add(r);
			f.Results.Add(r);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// This member function attempts to create a raw, always succeeding image from the underlying data. It uses the format specifier of the image format class
		/// and tries to pull the width and height and bits per pixel to create the Raw image.
		/// </summary>
		private void CreateRawFormattedImageFromRepresentation(byte[] imageData)
		{
			try
			{
				IField fldWidth = GetFirstFieldBySpecial(eSpecial.ImageWidth);
				IField fldHeight = GetFirstFieldBySpecial(eSpecial.ImageHeight);
				IField fldBitsPerPixel = GetFirstFieldBySpecial(eSpecial.ImageBitDepth);

				if (fldWidth == null || fldHeight == null)
					return;

				uint width = fldWidth.NumericValue;
				uint height = fldHeight.NumericValue;
				// When the bit-depth field is missing, 8 bits per pixel is assumed, the same
				// default as SpecifiedBitsPerPixel.
				uint bitsPerPixel = (fldBitsPerPixel != null) ? (fldBitsPerPixel.NumericValue) : 8;
				FormattedImage = Library.Image.GetImage(imageData, eImageFormat.Raw, width, height, bitsPerPixel);
			}
			catch (Exception) { FormattedImage = null; }
		}

		/// <summary>
		/// This member function adds the formatted image to the representation field.
		/// </summary>
		private void SetupRepresentationImage()
		{
			IField imgField = GetFirstFieldBySpecial(eSpecial.Image);

			if (imgField == null)
				return;

			ImageFormat = Library.Image.GetImageFormat(imgField.Data);

			// Data whose format is not recognised is treated as raw grayscale, with its dimensions
			// taken from the width and height fields instead of an image header.
			if (ImageFormat == eImageFormat.Raw || ImageFormat == eImageFormat.None || ImageFormat == eImageFormat.Unknown)
			{
				CreateRawFormattedImageFromRepresentation(imgField.Data);
				return;
			}

			// When the Image field is absent, FormattedImage keeps whatever value it held before
			// rather than being cleared.
			FormattedImage = Library.Image.GetImage(imgField.Data, ImageFormat);
		}

		#endregion Private
	}
}

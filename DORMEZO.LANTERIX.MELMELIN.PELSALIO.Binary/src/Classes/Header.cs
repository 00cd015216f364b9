using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
    /// <summary>
    /// Base class for a Header of various types.
    /// </summary>
    public abstract class Header : IByteRange
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="Header" /> class from being created.
        /// </summary>
        protected Header()
        {
            // AvailableFields holds every field a header type can have; Fields holds the ones
            // actually present, and both start empty until set up or parsed.
            Fields = new List<Field>();
            AvailableFields = new List<Field>();
            Results = new List<Result>();
        }

        /// <summary>
        /// Gets or sets the available fields.
        /// </summary>
        /// <value>The available fields.</value>
        public List<Field> AvailableFields { get; set; }

        /// <summary>
        /// Gets or sets the fields.
        /// </summary>
        /// <value>The fields.</value>
        public List<Field> Fields { get; set; }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>The length.</value>
        public ulong Length
        {
            get
            {
                if (Fields != null)
                {
                    // Counts each field by its data size, with null data as zero. Example: fields
                    // holding 4, 2 and no bytes give 6.
                    return Fields.Aggregate<IField, ulong>(0, (current, fld) => current + (ulong)(fld.Data?.Length ?? 0));
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get { return Title; } }

        /// <summary>
        /// Gets the number of representations.
        /// </summary>
        /// <value>The number of representations.</value>
        public IField NumberOfRepresentations { get { return GetFirstFieldBySpecial(eSpecial.NumberOfRepresentations); } }

        /// <summary>
        /// Gets the overall result of this instance.
        /// </summary>
        /// <value>The overall result.</value>
        public eOverallResult OverallResult
        {
            get
            {
                List<eOverallResult> f = new List<eOverallResult> { OverallResultThisOnly };
                if (Fields != null)
                {
                    // The header verdict is its own results combined with every field's verdict; a
                    // single failing field is enough to affect it.
                    f.AddRange(Fields.Select(f => f.OverallResult));
                }
                return ResultMapper.AggregateResults(f);
            }
        }

        /// <summary>
        /// Gets the overall result this instance.
        /// </summary>
        /// <value>The overall result this only.</value>
        public eOverallResult OverallResultThisOnly { 
            get { 
                return ResultMapper.MapToOverallResult(Results);
            } 
            // The verdict is always derived from Results, so assignments are ignored.
            set { } 
        }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        /// <value>The results.</value>
        public List<Result> Results { get; set; }

        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        /// <value>The start index.</value>
        public ulong StartIdx { get; set; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                string end = Length != 1 ? "s" : string.Empty;
                return $"General Header ({Length} byte{end} long)";
            }
        }

        /// <summary>
        /// Gets the total critical results.
        /// </summary>
        /// <value>The total critical results.</value>
        public virtual int TotalCriticalResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical) + Fields.Sum(fld => fld.TotalCriticalResults); } }

        /// <summary>
        /// Gets the total error results.
        /// </summary>
        /// <value>The total error results.</value>
        public virtual int TotalErrorResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error) + Fields.Sum(fld => fld.TotalErrorResults); } }

        /// <summary>
        /// Gets the total message results.
        /// </summary>
        /// <value>The total message results.</value>
        public virtual int TotalMessageResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message) + Fields.Sum(fld => fld.TotalMessageResults); } }

        /// <summary>
        /// Gets the total pass results.
        /// </summary>
        /// <value>The total pass results.</value>
        public virtual int TotalPassResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok) + Fields.Sum(fld => fld.TotalPassResults); } }

        /// <summary>
        /// Gets the total warning results.
        /// </summary>
        /// <value>The total warning results.</value>
        public virtual int TotalWarningResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning) + Fields.Sum(fld => fld.TotalWarningResults); } }

        /// <summary>
        /// Automatically fixes the specified this object.
        /// </summary>
        public void AutoFix()
        {
            foreach (Field fld in Fields)
            {
                fld.AutoFix();
            }
        }

        /// <summary>
        /// Clears the results.
        /// </summary>
        public void ClearResults()
        {
            Results.Clear();
            foreach (Field fld in Fields)
            {
                fld.ClearResults();
            }
        }

        /// <summary>
        /// Gets all fields by type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>`List{Field}`</returns>
        public List<Field> GetAllFieldsByType(Type type)
        {
            return Fields.Where(fld => fld.GetType() == type).ToList();
        }

        /// <summary>
        /// Gets the first special field.
        /// </summary>
        /// <param name="specialType">Type of the special.</param>
        /// <returns>`IField`</returns>
        public IField GetFirstFieldBySpecial(eSpecial specialType)
        {
            return Fields.FirstOrDefault(fld => fld.SpecialType == specialType);
        }

        /// <summary>
        /// Gets the first Field by type (may not exist).
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>`Field`</returns>
        public IField GetFirstFieldByType(Type type)
        {
            return Fields.FirstOrDefault(fld => fld.GetType() == type);
        }

        /// <summary>
        /// Gets a template.
        /// </summary>
        public virtual void GetTemplate()
        {
            // SetupAvailableFields must run first, because the template is copied from
            // AvailableFields.
            SetupAvailableFields();
            // Existing fields are discarded so that the template always replaces parsed data
            // instead of appending to it.
            Fields.Clear();
            // The same field objects are shared by both lists, so filling in the template also
            // alters the entries in AvailableFields.
            Fields.AddRange(AvailableFields);
            foreach (Field fld in Fields)
            {
                fld.GetTemplate();
            }
        }

        /// <summary>
        /// Parses the specified data starting at index.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        public abstract void Parse(byte[] data, ulong index);

        /// <summary>
        /// Setups the available fields.
        /// </summary>
        public abstract void SetupAvailableFields();

        /// <summary>
        /// Test this instance with validations and/or full tests as appropriate.
        /// </summary>
        public virtual void Test()
        {
            foreach (Field fld in Fields)
            {
                // Only the fields are tested here; header-level results come from subclasses that
                // override this.
                fld.Test();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine("Start of General Header Section:");
            sb.AppendLine($"Overall Result of the General Header: {OverallResult}");
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine(new ResultListFormatter().PrintResults(Results, false, "General Header Level Test"));
            sb.AppendLine();
            if (Fields != null)
            {
                foreach (Field fld in Fields)
                {
                    sb.AppendLine(fld.ToString());
                }
            }
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine("End of General Header Section");
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Support that converts an object to an XML Document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="root">The root.</param>
        public abstract void AddXmlElements(XDocument doc, XElement root);
    }
}

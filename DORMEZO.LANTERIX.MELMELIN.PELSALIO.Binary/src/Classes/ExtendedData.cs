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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
    /// <summary>
    /// Base class for the 5-bytes at the end of a General Header that designates the Extended Data Area as
    /// defined by ANSI INCITS 385-201X 2005.
    /// </summary>
    /// <seealso cref="DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces.IByteRange" />
    public class ExtendedData : IByteRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedData" /> class.
        /// </summary>
        public ExtendedData()
        {
            // Empty lists let Length, the totals and the loops run on a fresh instance before
            // Parse has added any fields.
            Fields = new List<Field>();
            Results = new List<Result>();
        }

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
                    // Unlike Header, this adds each field's own Length rather than its data size.
                    // Example: fields of 2, 1 and 2 bytes give 5.
                    return Fields.Aggregate<IField, ulong>(0, (current, fld) => current + fld.Length);
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the overall result of this instance.
        /// </summary>
        /// <value>The overall result.</value>
        public eOverallResult OverallResult
        {
            get
            {
                // The area's own results and each field's verdict are weighted alike when rolled
                // up.
                List<eOverallResult> f = new List<eOverallResult> { OverallResultThisOnly };
                if (Fields != null)
                {
                    f.AddRange(Fields.Select(f => f.OverallResult));
                }
                return ResultMapper.AggregateResults(f);
            }
        }

        /// <summary>
        /// Gets the overall result of this instance.
        /// </summary>
        /// <value>The overall result this only.</value>
        public eOverallResult OverallResultThisOnly { get { return ResultMapper.MapToOverallResult(Results);} }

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
        /// Gets the total critical results for this instance.
        /// </summary>
        /// <value>The total critical results.</value>
        public virtual int TotalCriticalResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical) + Fields.Sum(fld => fld.TotalCriticalResults); } }

        /// <summary>
        /// Gets the total error results for this instance.
        /// </summary>
        /// <value>The total error results.</value>
        public virtual int TotalErrorResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error) + Fields.Sum(fld => fld.TotalErrorResults); } }

        /// <summary>
        /// Gets the total message results for this instance.
        /// </summary>
        /// <value>The total message results.</value>
        public virtual int TotalMessageResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message) + Fields.Sum(fld => fld.TotalMessageResults); } }

        /// <summary>
        /// Gets the total pass results for this instance.
        /// </summary>
        /// <value>The total pass results.</value>
        public virtual int TotalPassResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok) + Fields.Sum(fld => fld.TotalPassResults); } }

        /// <summary>
        /// Gets the total warning results for this instance.
        /// </summary>
        /// <value>The total warning results.</value>
        public virtual int TotalWarningResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning) + Fields.Sum(fld => fld.TotalWarningResults); } }

        /// <summary>
        /// Automatically fix this instance.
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
        /// Gets all fields by their type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>`List{Field}`</returns>
        public List<Field> GetAllFieldsByType(Type type)
        {
            return Fields.Where(fld => fld.GetType() == type).ToList();
        }

        /// <summary>
        /// Gets the first Field by its special type (may not exist).
        /// </summary>
        /// <param name="feature">The feature.</param>
        /// <returns>`Field`</returns>
        public Field GetFirstFieldBySpecial(eSpecial feature)
        {
            return Fields.FirstOrDefault(fld => fld.SpecialType == feature);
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
        /// Parses the specified data starting at index.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        public virtual void Parse(byte[] data, ulong index)
        {

        }

        /// <summary>
        /// Tests this instance with validations and/or full tests as appropriate.
        /// </summary>
        public virtual void Test()
        {
            foreach (Field fld in Fields)
            {
                // Fields are tested before the length check, so each field's own results appear
                // ahead of the length assertion.
                fld.Test();
            }
            LengthTest();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Begin ExtendedData");
            sb.AppendLine(new ResultListFormatter().PrintResults(Results));
            sb.AppendLine();
            foreach (Field fld in Fields)
            {
                sb.AppendLine(fld.ToString());
            }
            sb.AppendLine("End ExtendedData");
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Tests the length validation.
        /// </summary>
        private void LengthTest()
        {
            // When no extended-data length field is present, the check is skipped and no result is
            // produced.
            Field ext_data_len_fld = GetFirstFieldBySpecial(eSpecial.ExtendedDataAreaLength);
            if (ext_data_len_fld == null) { return; }
            // The stated area length is compared with the sum of all field lengths, including the
            // length field itself, and the outcome is stored on that field.
            ext_data_len_fld.Results.Add(AssertTest.Equal(eLevel.L1, "Extended Data Area Length", ext_data_len_fld.NumericValue, Length));
        }
    }
}

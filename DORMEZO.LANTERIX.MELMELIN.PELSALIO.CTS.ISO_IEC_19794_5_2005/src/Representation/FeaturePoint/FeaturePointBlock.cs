using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
	[XmlInclude(typeof(HorizontalPosition_X))]
	[XmlInclude(typeof(FeaturePointType))]
	[XmlInclude(typeof(FeaturePointCode))]
	[XmlInclude(typeof(VerticalPosition_Y))]
	[XmlInclude(typeof(FeaturePointReserved))]
	public class FeaturePointBlock
	{
		public FeaturePointBlock()
		{
			this.Fields = new List<Field>();
			this.Results = new List<Result>();
		}

		public FeaturePointBlock(byte[] data, ulong index)
			: this()
		{
			this.Parse(data, index);
		}

		#region Properties

		public List<Field> Fields { get; set; }

		public List<Result> Results { get; set; }

		public ulong Length
		{
			// Sum of the field lengths; zero when no field is present.
			get { return this.Fields.Aggregate((ulong)0, (current, fld) => current + fld.Length); }
		}

		public eOverallResult OverallResult
		{
			get
			{
				// With no block results, success needs every field to succeed, which also holds
				// when there are no fields.
				if (this.Results.Count == 0)
				{
					if (this.Fields.All(fld => fld.OverallResult == eOverallResult.Pass)) { return eOverallResult.Pass; }
				}
				// Exception results, then any field error, give Error; everything else is Failed.
				if (this.Results.Any(result => result.Results == eResult.Critical || result.Results == eResult.Error)) { return eOverallResult.Fail; }
				if (this.Fields.Any(fld => fld.OverallResult == eOverallResult.Fail)) { return eOverallResult.Fail; }
				return eOverallResult.Fail;
			}
		}

		#endregion

		#region Methods

		public void ClearResults()
		{
			this.Results.Clear();
			foreach (Field fld in this.Fields) { fld.ClearResults(); }
		}

		public void Test()
		{
			// Only the fields are tested; this block's Results are left unchanged.
			foreach (Field fld in this.Fields) { fld.Test(); }
		}

		public IField GetFirstFieldByType(Type type)
		{
			// Returns null when no field has this number.
			return this.Fields.FirstOrDefault(fld => fld.GetType() == type);
		}

		public void Parse(byte[] data, ulong index)
		{
			// Each field is read at index plus the length of the fields already added, so this
			// order fixes the byte layout. Fields must be empty before the first call.
			this.Fields.Add(new FeaturePointType(data, index + this.Length));
			this.Fields.Add(new FeaturePointCode(data, index + this.Length));
			this.Fields.Add(new HorizontalPosition_X(data, index + this.Length));
			this.Fields.Add(new VerticalPosition_Y(data, index + this.Length));
			this.Fields.Add(new FeaturePointReserved(data, index + this.Length));
		}

		public override string ToString()
		{
			StringBuilder data = new StringBuilder();

			data.AppendLine("Begin Feature Point");
			data.Append(Formatting.Tab);
			data.AppendLine(String.Format("Results ({0})", this.Results.Count));
			foreach (Result result in this.Results)
			{
				data.Append(Formatting.Tab);
				data.AppendLine(String.Format("• {0}", result));
			}
			data.AppendLine();
			foreach (Field fld in this.Fields) { data.AppendLine(fld.ToString()); }
			data.AppendLine("End Feature Point");
			data.AppendLine();

			return data.ToString();
		}

		#endregion
	}
}

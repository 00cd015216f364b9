/*
 * Holds the numeric record type of a RecordDesc and accepts only whole numbers from 1 to 100.
 * PreparseData and HasValidValue both go through GetValidValue, which reads the raw text, parses
 * it and checks the range.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc.SubElements
{
    using Abstract;
    using System;
    using System.Xml.Linq;

    [Serializable]
    public class RecordType : MrtElement_Abs
	{
		#region Fields

		uint _value;

		#endregion  Fields

		#region Constructors

		public RecordType(XElement recordType, bool parseValues = true)
			: base(recordType, parseValues, false, false, false)
		{

		}

        #endregion Constructors

        #region Overrides

        public override string ExpectedName
		{
			get { return ElementName; }
		}


		public override bool HasValidValue
		{
			get 
			{
				uint valid;
				return GetValidValue(out valid); 
			}
		}

		#endregion Overrides

		#region Properties

		public readonly uint ValueMax= 100;

		public readonly uint ValueMin = 1;

		public static string ElementName
		{
			get { return "RecordType"; }
		}

		public uint Value { get { return _value; } protected set { _value = value; } }

		#endregion Properties

		#region Methods

		public override void PreparseData()
		{
			uint uintValue;
			// An invalid value is stored as 0, which lies below ValueMin; a RecordTypeDesc
			// therefore keys such a record under 0.
			this.Value = GetValidValue(out uintValue) ? uintValue : 0;
		}

		protected bool GetValidValue(out uint val)
		{
			val = 0;
			string rawValue;
			// For example, "42" gives true and 42, while "0" and "101" parse but fail the range
			// check, and "-5" fails uint parsing; in each failing case the result is false.
			return GetValueRaw(out rawValue, false)
				&& uint.TryParse(rawValue, out val)
				&& (val >= ValueMin)
				&& (val <= ValueMax);
		}
		#endregion Methods
	}
}

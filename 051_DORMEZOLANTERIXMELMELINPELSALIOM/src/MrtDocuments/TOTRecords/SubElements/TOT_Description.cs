using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements
{
	[Serializable]
	public class TOT_Description : MrtElement_Abs
	{
		private string _value;
		public string Value
		{
			get { return _value; }
			protected set { _value = value; }
		}

		public static string ElementName
		{
			get { return "TOT_Description"; }
		}

		public override string ExpectedName
		{
			get { return ElementName; }
		}

		/// <summary>
		/// Because causeParse is false, construction does not parse; PreparseData fills Value.
		/// </summary>
		public TOT_Description(XElement totDescription, bool parseValues = true)
			: base(totDescription, parseValues, causeParse: false, throwExOnUnhandledValue: false, throwExOnUnknownValue: false)
		{
		}

		public override bool HasValidValue
		{
			get
			{
				string s;
				return GetValueRaw(out s, notEmpty: false);
			}
		}

		/// <summary>
		/// The raw text is stored whatever GetValueRaw returns, and notEmpty false lets empty text
		/// through.
		/// </summary>
		public override void PreparseData()
		{
			string s;
			GetValueRaw(out s, notEmpty: false);
			Value = s;
		}
	}
}

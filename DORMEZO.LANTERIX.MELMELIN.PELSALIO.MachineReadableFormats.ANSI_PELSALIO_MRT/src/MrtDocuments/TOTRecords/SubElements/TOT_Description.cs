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
		/// With parseValues set, construction parses and PreparseData fills Value.
		/// </summary>
		public TOT_Description(XElement totDescription, bool parseValues = true)
			: base(totDescription, parseValues)
		{
		}

		public override bool HasValidValue
		{
			get
			{
				string s;
				return GetValueRaw(out s, true);
			}
		}

		/// <summary>
		/// The raw text is stored whatever GetValueRaw returns, and empty text is let
		/// through.
		/// </summary>
		public override void PreparseData()
		{
			string s;
			GetValueRaw(out s, true);
			Value = s;
		}
	}
}

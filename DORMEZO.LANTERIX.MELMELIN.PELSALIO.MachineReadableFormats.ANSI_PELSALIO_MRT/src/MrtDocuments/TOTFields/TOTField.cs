/*
 * Models one TOTField entry read from XML, with record number, field number, mnemonic and TOT
 * required and Max, Req, Exc and Notes optional. RefineSubElement turns each known child into a
 * typed sub-element and stores it in the matching property, and the constructor then joins record
 * number, field number and mnemonic into Id. Duplicate, RelatesTo and AssociatedWith compare the
 * entry by these key values against another entry, a TOTFieldDetail or a FieldDef.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields
{
	[Serializable]
	public class TOTField: MrtElement_Abs
	{
		#region Fields and Properties
		/// <summary>
		/// Filled only by RefineSubElement; the optional ones stay null when their element is
		/// absent, and a repeated child overwrites the earlier value.
		/// </summary>
		private Exc ele_Exc;
		private FieldNum ele_FieldNum;
		private Max ele_Max;
		private Mnemonic ele_Mnemonic;
		private Notes ele_Notes;
		private RecordNum ele_RecordNum;
		private Req ele_Req;
		private TOT ele_TOT;
		/// <summary>
		/// AssociatedWith dereferences Id, so it needs an entry built with parseSubElements true.
		/// </summary>
		private FieldIdentifier id;

		public Exc Ele_Exc
		{
			get { return ele_Exc; }
			protected set { ele_Exc = value; }
		}

		public FieldNum Ele_FieldNum
		{
			get { return ele_FieldNum; }
			protected set { ele_FieldNum = value; }
		}

		public Max Ele_Max
		{
			get { return ele_Max; }
			protected set { ele_Max = value; }
		}

		public Mnemonic Ele_Mnemonic
		{
			get { return ele_Mnemonic; }
			protected set { ele_Mnemonic = value; }
		}

		public Notes Ele_Notes
		{
			get { return ele_Notes; }
			protected set { ele_Notes = value; }
		}

		public RecordNum Ele_RecordNum
		{
			get { return ele_RecordNum; }
			protected set { ele_RecordNum = value; }
		}

		public Req Ele_Req
		{
			get { return ele_Req; }
			protected set { ele_Req = value; }
		}

		public TOT Ele_TOT
		{
			get { return ele_TOT; }
			protected set { ele_TOT = value; }
		}

		public FieldIdentifier Id
		{
			get
			{
				return id;
			}

			protected set
			{
				id = value;
			}
		}
		#endregion Fields and Properties

		#region Methods

		/// <summary>
		/// The identifier is built right after the base constructor has parsed the children. It
		/// needs RecordNum, FieldNum and Mnemonic, so it is built only when the children are
		/// parsed; with parseSubElements false, Id stays null.
		/// </summary>
		public TOTField(XElement recordDesc, bool parseSubElements = true)
			: base(recordDesc, false, parseSubElements, false, false)
		{
			if (parseSubElements)
			{
				Id = new FieldIdentifier(Ele_RecordNum.Value, Ele_FieldNum.Value, Ele_Mnemonic.Value);
			}
		}

		public override string ExpectedName { get { return ElementName; } }

		/// <summary>
		/// True only when the FieldDef's record type and field number equal Id's and its mnemonic
		/// list contains Id.Mnemonic; e.g. Id (record 2, field 5, mnemonic M) matches FieldID 2/5
		/// with mnemonics [M, N] but not with [N].
		/// </summary>
		public bool AssociatedWith(FieldDef compareTo)
		{
			if (compareTo == null)
			{
				return false;
			}
			FieldDefinitions.SubElements.FieldID fieldId = compareTo.Ele_FieldID;
			if (fieldId == null)
			{
				return false;
			}
			uint recordType = fieldId.ValueRecordType;
			uint fieldNum = fieldId.ValueFieldNumber;
			// A FieldDef with no Mnemonic child gives an empty list, so Contains fails and the
			// result is false.
			List<string> mnems = compareTo.Ele_Mnemonic == null ? new List<string>() : compareTo.Ele_Mnemonic.Value;

			return Id.FieldNumber == fieldNum && Id.RecordType == recordType && mnems.Contains(Id.Mnemonic);
		}

		/// <summary>
		/// All four key values must match; Max, Req, Exc and Notes play no part. TOTFields uses
		/// this to find a repeat within one TOT and record bucket.
		/// </summary>
		public bool Duplicate(TOTField compareTo)
		{
			if (compareTo == null)
			{
				return false;
			}
			return Ele_TOT.Value == compareTo.Ele_TOT.Value
					&& Ele_FieldNum.Value == compareTo.Ele_FieldNum.Value
					&& Ele_RecordNum.Value == compareTo.Ele_RecordNum.Value
					&& Ele_Mnemonic.Value == compareTo.Ele_Mnemonic.Value;
		}

		/// <summary>
		/// The mnemonic counts only when requireMnem is true, so two entries differing only in
		/// mnemonic relate by default but not with requireMnem set.
		/// </summary>
		public bool RelatesTo(TOTFieldDetail totFldDetail, bool requireMnem = false)
		{
			if (totFldDetail == null)
			{
				return false;
			}
			return Ele_TOT.Value == totFldDetail.Ele_TOT.Value
					&& Ele_FieldNum.Value == totFldDetail.Ele_FieldNum.Value
					&& Ele_RecordNum.Value == totFldDetail.Ele_RecordNum.Value
					&& (!requireMnem || Ele_Mnemonic.Value == totFldDetail.Ele_Mnemonic.Value);
		}

		protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
		{
	 		refinedEle = null;
			if (ele == null || ele.Name.LocalName == null)
			{
				return false;
			}

			if (ele.LocalNameEquals(Common.RecordNum.ElementName))
			{
				Ele_RecordNum = new RecordNum(ele);
				refinedEle = Ele_RecordNum;
			}
			else if (ele.LocalNameEquals(Common.FieldNum.ElementName))
			{
				Ele_FieldNum = new FieldNum(ele);
				refinedEle = Ele_FieldNum;
			}
			else if (ele.LocalNameEquals(Common.Mnemonic.ElementName))
			{
				Ele_Mnemonic = new Mnemonic(ele);
				refinedEle = Ele_Mnemonic;
			}
			else if (ele.LocalNameEquals(Common.TOT.ElementName))
			{
				Ele_TOT = new TOT(ele);
				refinedEle = Ele_TOT;
			}
			else if (ele.LocalNameEquals(Max.ElementName))
			{
				Ele_Max = new Max(ele);
				refinedEle = Ele_Max;
			}
			else if (ele.LocalNameEquals(Req.ElementName))
			{
				Ele_Req = new Req(ele);
				refinedEle = Ele_Req;
			}
			else if (ele.LocalNameEquals(Exc.ElementName))
			{
				Ele_Exc = new Exc(ele);
				refinedEle = Ele_Exc;
			}
			else if (ele.LocalNameEquals(Common.Notes.ElementName))
			{
				Ele_Notes = new Notes(ele);
				refinedEle = Ele_Notes;
			}
			else
			{
				// If LogOrThrowMrtException returns, the unknown child is rejected with false and
				// no property changes.
				LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
				return false;
			}
			return true;
		}

		protected override void SetConditionallyMandatorySubElementNames()
		{
			base.SetConditionallyMandatorySubElementNames();
		}

		protected override void SetMandatorySubElementNames()
		{
			// The constructor needs RecordNum, FieldNum and Mnemonic for Id, and TOTFields needs
			// TOT and RecordNum for indexing.
			MandatorySubElementNames = new List<string> { Common.RecordNum.ElementName, Common.FieldNum.ElementName,
				Common.Mnemonic.ElementName, Common.TOT.ElementName
			};
		}
		#endregion Methods

		public static string ElementName { get { return "TOTField"; } }
	}
}

using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.BinaryField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UndefinedBinaryField))]
	public class BinaryRecord : TraditionalRecord
	{
		/// <summary>
		/// Template used during parse. Allows Xml configured tip paring
		/// </summary>
		protected readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.BinaryRecordParseTemplate _parseTemplate;

		/// <summary>
		/// Default constructor that accepts no parse template
		/// </summary>
		public BinaryRecord() { }

		/// <summary>
		/// The template, when given, fixes field boundaries in Refine; without one the parser
		/// splits on Length alone.
		/// </summary>
		public BinaryRecord(byte[] data, uint recType, BinaryRecordParseTemplate template)
			: base(data, recType)
		{
			_parseTemplate = template;
		}
		public BinaryRecord(BinaryField field)
			: base(field)
		{
		}
		public BinaryRecord(IEnumerable<BinaryField> fieldList)
			: this()
		{
			this.Fields.AddRange(fieldList);
		}
		public override uint? Idc
		{
			get
			{
				uint? ret = null;
				// Only the first field numbered 2 is read; a value that is not an unsigned number
				// yields null rather than falling through to later fields.
				foreach (var fld in this.Fields.Where(fld => fld.FieldNumber == 2))
				{
					uint val;
					if (!((BinaryField)fld).Data.UnsignedValue(out val)) return null;
					ret = val;
					break;
				}
				return ret;
			}
		}
		[XmlIgnore]
		public override bool IsSortable { get { return false; } }
		[XmlIgnore]
		public List<BinaryField> BinaryFields { get { return this.Fields.ConvertAll(fld => (BinaryField)fld); } }




		/// <summary>
		/// Updates the Length of the record.
		/// </summary>
		public override void FixLength(bool addRecordLengthIfMissing = true)
		{
			// Field 1 holds the record length as a 4-byte unsigned value.
			var field1 = (BinaryField)this.GetFirstOccurrenceByNumber<TraditionalField>(1);
			var bytes = ByteUtilities.UintToByteArray(Length, 4);
			if (field1 == null)
			{
				if (!addRecordLengthIfMissing) return;
				//Add record length.
				var plusFourLen = Length + 4;
				var arr = ByteUtilities.UintToByteArray(plusFourLen, 4);
				field1 = new BinaryField(arr)
				{
					FieldNumber = 1,
					RecordType = this.RecordType
				};

				this.Fields.Insert(0, field1);

				//We need to recalc length. This way we don't have to append the recordlength on the bytes every time
				//a fix length is called. There is an enormous amount of array copy actions happening when you add an element
				//to a byte array.
				this.Data = this.Write().ToArray();

			}
			// Length is read again after any insertion, so the value written is the current total.
			bytes = ByteUtilities.UintToByteArray(Length, 4);
			field1.Data = bytes;

			bytes = ByteUtilities.UintToByteArray(Length, 4);
			field1.Data = bytes;
		}

		public sealed override void Parse()
		{
			Refine();
		}

		public override void Test()
		{
			base.Test();
		}
		/// <summary>
		/// Called by parse. This function does the actual parsing.
		/// </summary>
		/// <param name="data"></param>
		protected virtual void Refine(byte[] data = null)
		{
			//Before we drill into the data, let us get a copy of it.
			byte[] bytes = data ?? this.Data;

			var byteFldParser = new BinaryFieldParser(bytes);

			// With no template the whole record is one field (the record's Length counts its
			// fields, none yet, so it cannot size the field).
			if (_parseTemplate == null)
			{
				while (byteFldParser.CanParse((uint)bytes.Length))
					this.Fields.Add(byteFldParser.GetField((uint)bytes.Length));
			}
			else
			{
				// Template entries are applied in order; a parse-to-end entry takes all remaining
				// bytes and ends parsing.
				foreach (var parseInfor in _parseTemplate.BinaryFieldLengths)
				{
					//Just parse to end.
					if (parseInfor.ParseToEndOfRecord)
					{
						var undFld = byteFldParser.GetFieldRemaining();
						if (undFld == null) return;
						undFld.FieldNumber = parseInfor.FieldNumber;
						undFld.RecordType = this._parseTemplate.RecordType;
						this.Fields.Add(undFld);
						return;//Break out we are done!
					}


					//We do repeat this will cause several fields to be created
					do
					{
						// When a full field of the maximum length cannot be read, the remaining
						// bytes become that field and parsing stops.
						if (!byteFldParser.CanParse(parseInfor.FieldLengthMax))//This should have checked remainging...
						{
							//This is strange, we thought we had a binary record that expects more data
							//to be parsed. Other options exist... Some make no sense to me... If it does
							//not parse correctly still get the rest of the data and move on...
							var undFld = byteFldParser.GetFieldRemaining();
							if (undFld == null) return;
							undFld.FieldNumber = parseInfor.FieldNumber;
							undFld.RecordType = _parseTemplate.RecordType;
							this.Fields.Add(undFld);
							return; //Get Out!
						}

						//Get field
						var fld = byteFldParser.GetField(parseInfor.FieldLengthMax);
						fld.FieldNumber = parseInfor.FieldNumber;
						fld.RecordType = _parseTemplate.RecordType;
						this.Fields.Add(fld);
					} while (parseInfor.RepeatsToEndOfRecord && byteFldParser.CanParse(1));
				}
				//We did not parse all the data in the record!
				if (byteFldParser.CanParse(1))
				{
					//So rollup the rest in a field and call it undefined.
					var undefinedFld = byteFldParser.GetFieldRemaining();
					this.Fields.Add(new UndefinedBinaryField(undefinedFld.Data));
				}
			}
		}

		protected virtual void SetImage(string hllFldMnem, string vllFldMnem)
		{
			// An empty record has no last field to treat as the image.
			if (this.Fields == null || !this.Fields.Any()) return;
			var hll = this.GetFirstOccurrenceByMnemonic<TraditionalField>(hllFldMnem);
			var vll = this.GetFirstOccurrenceByMnemonic<TraditionalField>(vllFldMnem);

			// The last field is taken as the image data, sized by the HLL and VLL fields.
			this.SetImage(this.Fields.Last(), hll, vll);
		}

		protected override void SetImage()
		{
			SetImage("HLL", "VLL");
		}
	}
}

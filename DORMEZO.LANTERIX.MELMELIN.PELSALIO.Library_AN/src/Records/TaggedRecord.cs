using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UndefinedTaggedField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField))]
    public class TaggedRecord : TraditionalRecord 
	{
		//http://stackoverflow.com/questions/2928516/how-can-i-make-a-xmlserializer-serialize-a-flattened-hierarchy-and-mapping-this
		//https://msdn.microsoft.com/en-us/library/ms950721.aspx
		//All Often used constructors


		/// <summary>
		/// Default constructor. Needed for Serialize/Deserialize interface
		/// </summary>
		public TaggedRecord() { }

		public TaggedRecord(byte[] data, uint recType) : base(data, recType) { }

		public TaggedRecord(TaggedField field)
			: base(field)
		{
		}

		public TaggedRecord(IEnumerable<TaggedField> fieldList)
			: this()
		{
			this.Fields.AddRange(fieldList);
		}
		/// <summary>
		/// Used for Class Sorting
		/// </summary>
		public override uint? Idc
		{
			get
			{
				uint? ret = null;
				// Only fields numbered 2 whose mnemonic is IDC count; entries that cannot be
				// decoded or parsed as unsigned are skipped, and the first good one wins.
				var idc = this.GetAllFieldsByNumber<TaggedField>(2).Where(f => f.Mnemonic == "IDC");
				foreach (var fld in idc)
				{
					var itm = SubFieldUtilities.GetSingleInformationItem(fld);
					if (itm == null || (itm.Data) == null) continue;
					var enc = new CharacterEncodings.ValueEncoder();
					string val;
					if (!(enc.EncodedBytesToString(itm.Data, fld.SpecifiedCharacterEncoding, out val))) continue;
					uint nval;
					if (!(uint.TryParse(val, out nval))) continue;
					ret = nval; break;
				}
				return ret;
			}
		}
		/// <summary>
		/// Used for Sorting Groups of Classes
		/// </summary>
		[XmlIgnore]
		public bool IsSortable { get { return true; } }

		/// <summary>
		/// Record type number the record's field descriptions are built for; record classes set it
		/// together with RecordType.
		/// </summary>
		[XmlIgnore]
		public uint RecordTypeNumber { get; set; }

		[XmlIgnore]
		public List<TaggedField> TaggedFields { get { return this.Fields.ConvertAll(fld => (TaggedField)fld); } }

		/// <summary>
		/// Hook for subclasses to adjust each field as it is parsed; here it returns the field
		/// unchanged.
		/// </summary>
		public virtual TaggedField Refine(TaggedField field)
		{
			uint number = field.FieldNumber;

			switch (number)
			{
				default:
					break;
			}
			return field;
		}

		public override void FixLength(bool addRecordLengthIfMissing = true)
		{
			var field1 = this.GetFirstOccurrenceByNumber<TaggedField>(1);

			if (field1 == null)
			{
				if (!addRecordLengthIfMissing) return;
				TaggedField recLenFld;
				if (GenerateMissingRecLenField(out recLenFld))
				{
					// The generated length field goes first, and Data is rebuilt so Length counts
					// it.
					this.Fields.Insert(0, recLenFld);
					field1 = recLenFld;
					this.Data = Write().ToArray();
				}
			}

			// The length is written as ASCII decimal digits.
			byte[] array = Length.DigitsInNumberToAsciiBytes();
			field1.SetData(array);

			array = Length.DigitsInNumberToAsciiBytes();
			field1.SetData(array);
		}

		public override void Parse()
		{
			var fldParser = new Parser.TaggedFieldParser(this.Data);
			while (fldParser.CanParse())
			{
				TaggedField fld = fldParser.GetField();
				this.Fields.Add(Refine(fld));
			}
		}

		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Overrides default record writing to enforce last data is always a 28
		/// </summary>
		/// <returns></returns>
		public override List<byte> Write()
		{
			var listBytes = base.Write();
			if (listBytes.Count == 0)
				return listBytes;
			//Remove last byte and add 28 to the end.
			//Assure last field delimited...
			listBytes.RemoveAt(listBytes.Count - 1);
			listBytes.Add(Ascii.AsciiFs);
			return listBytes;
		}
		/// <summary>
		/// Only from the ASCII perspective we assume we can attempt to gennerate a 
		/// field 1 for the record being serialized. This is only called when there
		/// is no field 1 in the record, for all other cases we cannot autogenerate
		/// a missing length field
		/// </summary>
		/// <param name="recLenFld"></param>
		/// <returns></returns>
		public bool GenerateMissingRecLenField(out TaggedField recLenFld)
		{
			recLenFld = null;
			//Not required, only call this function when No Field1...
			if (this.GetFirstOccurrenceByNumber<TaggedField>(1) != null) return false;
			//We are Assuming - Field 001 - All times.

			var bytes = new List<byte> { 48, 48, 49 };//48 is the unicode number 0 so the encoding stands.

			//Calculate RecordLength in bytes...
			uint taggedFldLength = Length + DigtsOfNumber(RecordType) + 1 + (uint)bytes.Count + 1;
			// Adds the digits of the length value itself plus one separator. For example, Length
			// 90 and type 2 give 90+1+1+3+1=96, then 96+2+1=99.
			uint newLength = taggedFldLength + DigtsOfNumber(DigtsOfNumber(taggedFldLength) + taggedFldLength) + 1;//+ 1 - Because we are in regular Tagged Record no binary...
			byte[] bytesNew = newLength.DigitsInNumberToAsciiBytes();

			//We are left to assume this is the oldest version of the record...
			recLenFld = new TaggedField(new SubField(new InformationItem(bytesNew)))
			{
				RecordType = this.RecordType,
				FieldNumber = 1,
				FieldNumberRaw = new List<byte>{ 48, 48, 49 },
				RecordTypeRaw = GetRecordTypeRaw()
			};
			return true;
		}

		/// <summary>
		/// Counts the digits of a number.
		/// </summary>
		/// <returns></returns>
		private uint DigtsOfNumber(uint number)
		{
			uint num = 0;
			do
			{
				num++;
			}
			while (!((number = number / 10) < 1));
			return num;
		}

		/// <summary>
		/// This is Rough but something can be done to refine this
		/// 1.  We don't know the version of this record that we are reconstructing our length for
		/// so we really can't assume standard rules. 
		/// 2. We don't know which standard the rest of the data hass been written to, we can 
		/// </summary>
		/// <returns></returns>
		private List<byte> GetRecordTypeRaw()
		{
			uint digits = DigtsOfNumber(RecordType);
			//We already know were have raw data. So we can theoretically test... record 99-108
			//if we do not have the number of digits we expect just set it with 0...
			if ((digits > 2 || digits < 1)) return new List<byte>();
			return RecordType.DigitsInNumberToAsciiBytes().ToList();
		}
	}
}

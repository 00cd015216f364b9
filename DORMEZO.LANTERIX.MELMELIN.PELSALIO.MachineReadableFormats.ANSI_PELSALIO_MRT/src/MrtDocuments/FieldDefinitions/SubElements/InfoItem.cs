/*
 * Reads an InfoItem element whose text is either the literal SET or a run of uppercase letters
 * naming a child item, and classifies it as Set, Child or Invalid. The Type property recomputes
 * this kind from the raw element value on every read. HasValidValue accepts any value whose kind
 * is not Invalid, and PreparseData stores the raw text and its kind in Value and ValueType.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using System;
using System.Linq;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    [Serializable]
    public class InfoItem : MrtElement_Abs
    {
        public InfoItem(XElement ii, bool parseValues = true)
            : base(ii, parseValues)
        {
        }

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                String val;
                return GetValidValue(out val);
            }
        }

        public eInfoItemType Type
        {
            get
            {
                String val;
                if (!GetValueRaw(out val))
                { return eInfoItemType.Invalid; }

                if (val.Equals(SetValue))
                { return eInfoItemType.Set; }

                // The SET comparison is case-sensitive, so lowercase set is not Set. A value then
                // counts as Child only if every character is an uppercase letter, as in COM. A
                // digit or lowercase letter makes it Invalid.
                return ValueIsIndex() ? eInfoItemType.Child : eInfoItemType.Invalid;
            }
        }

        public string Value { get; protected set; }

        public eInfoItemType ValueType { get; protected set; }

        public override void PreparseData()
        {
            GetValueRaw(out var val);

            Value = val;
            ValueType = Type;
        }

        protected bool GetValidValue(out String val)
        {
            return GetValueRaw(out val) && !(Type == eInfoItemType.Invalid); 
        }

        protected Boolean ValueIsIndex()
        {
            if (!GetValueRaw(out var val))
            { return false; }

            return !val.Any(ch => !Char.IsUpper(ch) || !Char.IsLetter(ch));
        }

        // Statics
        public static String ElementName { get { return "InfoItem"; } }

        public enum eInfoItemType
        {
            Invalid = 0,
            Set,
            Child
        }

        public const String SetValue = "SET";
    }
}

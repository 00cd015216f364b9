/*
 * Wraps three kinds of MRT XML elements, each a subclass of MrtElement_Abs that names its expected
 * element and hands the XElement to the base constructor. Each class reads the element's raw text
 * through GetValueRaw. HasValidValue reports whether that text was read and meets the class's own
 * rule, while PreparseData copies the text into Value either way. Mnemonic checks a character
 * pattern, DataType checks membership in a fixed code set and flags the special codes, and
 * Description accepts any text it can read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Collections.Generic;
using System.Xml.Linq;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class Mnemonic : MrtElement_Abs
    {
        public static string ElementName { get { return "Mnemonic"; } }
        /// <summary>
        /// Allows two or more characters, each an uppercase letter, digit or slash; for example
        /// "AB/1" fits, while "a" and "X" do not.
        /// </summary>
        public static string RegexValidMnemonic = "[A-Z0-9/]{2,}";
        public override string ExpectedName { get { return ElementName; } }

        private string mnemonicValue;
        public string Value { get => mnemonicValue; protected set => mnemonicValue = value; }
        public Mnemonic(XElement mnem, bool parseValues = true)
            : base(mnem, parseValues)
        { }
        public override bool HasValidValue
        {
            get
            {
                string v;
                // Short-circuits, so the pattern is tested only when the raw text was read.
                return GetValueRaw(out v) && v.IsExactMatch(RegexValidMnemonic);
            }
        }

        public override void PreparseData()
        {
            string v;
            // The return value is ignored, so Value holds whatever GetValueRaw put out, even when
            // HasValidValue would be false.
            GetValueRaw(out v);
            Value = v;
        }
    }
    [Serializable]
    public class DataType : MrtElement_Abs
    {
        public static string ElementName { get { return "DataType"; } }
        public const string Alphabetic = "A";
        public const string AlphabeticSpecial = "AS";
        public const string Alphanumeric = "AN";
        public const string AlphanumericSpecial = "ANS";
        public const string Base64Exclusive = "Base64";
        public const string BinaryOrBase64 = "B";
        public const string Boolean = "Y";
        public const string Hexadecimal = "H";
        public const string Numeric = "N";
        public const string NumericSpecial = "NS";
        public const string Unicode = "U";
        /// <summary>
        /// Eleven codes, compared with the default case-sensitive string comparer, so "an" is
        /// rejected while "AN" is accepted.
        /// </summary>
        public readonly HashSet<string> ValidValues = new HashSet<string> { Alphabetic, AlphabeticSpecial,
            Numeric, NumericSpecial, Alphanumeric, AlphanumericSpecial,
            BinaryOrBase64, Base64Exclusive, Hexadecimal,Unicode, Boolean };
        /// <summary>
        /// The subset PreparseData uses to set ValueIsSpecial.
        /// </summary>
        public readonly HashSet<string> SpecialTypes = new HashSet<string>
        {
            AlphabeticSpecial, NumericSpecial, AlphanumericSpecial
        };
        public override string ExpectedName { get { return ElementName; } }

        private string dataTypeValue;
        private bool valueIsSpecial;
        public string Value { get => dataTypeValue; protected set => dataTypeValue = value; }
        public bool ValueIsSpecial { get => valueIsSpecial; protected set => valueIsSpecial = value; }
        public DataType(XElement dataType, bool parseValues = true)
            : base(dataType, parseValues)
        { }
        public override bool HasValidValue
        {
            get
            {
                string v;
                return GetValidValue(out v);
            }
        }
        public override void PreparseData()
        {
            string v;
            // Value keeps the raw text even when it is not a listed code; ValueIsSpecial becomes
            // true only for AS, NS or ANS.
            GetValidValue(out v);
            Value = v;
            ValueIsSpecial = SpecialTypes.Contains(v);
        }

        protected bool GetValidValue(out string val)
        {
            // A code counts as valid only if it was read and appears in ValidValues.
            return GetValueRaw(out val) && ValidValues.Contains(val);
        }
    }
    [Serializable]
    public class Description : MrtElement_Abs
    {
        public static string ElementName { get { return "Description"; } }
        public override string ExpectedName { get { return ElementName; } }
        private string descriptionValue;
        public string Value { get => descriptionValue; protected set => descriptionValue = value; }
        public Description(XElement desc, bool parseValues = true)
            : base(desc, parseValues)
        { }
        public override bool HasValidValue
        {
            get
            {
                string v;
                // No content rule applies: any text GetValueRaw can read is valid, including text
                // a Mnemonic would reject.
                return GetValueRaw(out v);
            }
        }
        public override void PreparseData()
        {
            string v;
            GetValueRaw(out v);
            Value = v;
        }
    }
}

/*
 * Parses the child nodes of a character-set directory field into typed sub-elements, and adds a
 * check that the common-name value matches the index value. The XmlNode constructor sets the field
 * metadata and the mandatory sub-elements, then calls Parse. Parse turns known children into their
 * own element types, keeps unknown ones as UndefinedElement and skips comments. Test runs the base
 * tests and then appends the result of the common-name/index correlation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory
{
    /// <summary>
    /// A field type element for indicating the character set of the text information present in 
    /// the transaction. 
    /// </summary>
    [XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
    [XmlInclude(typeof(Type01_CharacterSetIndexCode))]
    public class Type01_TransactionCharacterSetDirectory : FieldTypeElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no metadata and parses nothing.
        /// </summary>
        public Type01_TransactionCharacterSetDirectory()
        {
        }

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        /// <param name="root">
        /// Xml Node that contains Transaction CharacterSet Directory element.
        /// </param>
        /// <param name="recType">
        /// PELSALIO associated Record Type.
        /// </param>
        /// <exception cref="An2K11_XmlException.">
        /// Standard Exception is thrown if <paramref name="root"/> is null.
        /// </exception>
        public Type01_TransactionCharacterSetDirectory(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Replaces the recType passed to the base constructor with the Type 1 record type, so
            // every sub-element built by Parse receives that value.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 15;

            Mnemonic = "DCS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the common name and the index code are required. The version identification is
            // parsed but optional.
            MandatoryElements = new List<Xml_Information>
            {
                Type01_CharacterSetCommonNameCode.Info,
                Type01_CharacterSetIndexCode.Info
            };

            // Runs last so that RecordType is already set when the sub-elements are constructed.
            Parse();
        }

        #region Description

        public static readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);

        #endregion

        #region Add Sub Elements

        /// <summary>
        /// Parse the different Type 1 elements in this Transaction Set Directory
        /// </summary>
        public sealed override void Parse()
        {
            // Unknown children are kept as UndefinedElement with this field's Info as parent, so
            // they can be reported. Comment nodes are skipped entirely.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_CharacterSetCommonNameCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_CharacterSetCommonNameCode(node, RecordType));
                }
                else if (node.Name == Type01_CharacterSetIndexCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_CharacterSetIndexCode(node, RecordType));
                }
                else if (node.Name == Type01_CharacterSetVersionIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_CharacterSetVersionIdentification(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion

        #region Requirements

        public override void Test()
        {
            base.Test();
            // The correlation result is added after all base results.
            Results.Add(ConditionalCsiCsn());
        }

        #endregion

        #region Conditionals

        private Result ConditionalCsiCsn()
        {
            var cscsInfo = Type01_CharacterSetCommonNameCode.Info;
            var csiInfo = Type01_CharacterSetIndexCode.Info;

            // This prefix is shared by every outcome; each return below appends exactly one
            // further sentence to it.
            var tableInfo =
                new StringBuilder(string.Format("Element <{0}> value shall correspond to element <{1}> value " +
                                              @"as indicated in Table 4. ", cscsInfo.FullyQualifiedElementName,
                                              csiInfo.FullyQualifiedElementName));

            // Only the first matching element of each kind is checked; any further duplicates are
            // ignored here.
            var common = this.GetElementsByNameAndType<ValueElement>(cscsInfo).FirstOrDefault();
            var ccs = this.GetElementsByNameAndType<ValueElement>(csiInfo).FirstOrDefault();

            // The common name is checked first, so when both elements are missing only the common
            // name is reported.
            if (common == null)
            {
                return new Result(eLevel.L2, "CSN-Dependent", eResult.Error,
                                  tableInfo.Append(string.Format(@"Element <{0}> is missing.", cscsInfo.FullyQualifiedElementName)).ToString());
            }
            if (ccs == null)
            {
                return new Result(eLevel.L2, "CSN-Dependent", eResult.Error,
                                  tableInfo.Append(string.Format(@"Element <{0}> is missing.", csiInfo.FullyQualifiedElementName)).ToString());
            }

            var csnValue = common.GetValueString(common.AllowWhiteSpace);
            var csiValue = ccs.GetValueString(ccs.AllowWhiteSpace);

            var correlates = true;
            string encoding;
            var display = string.Empty;
            // Index values "0" to "4" map to the text the common name must carry. Any other value
            // leaves display empty.
            switch (csiValue)
            {
                //ASCII
                case "0":
                    display = @"ASCII";
                    break;
                //8-bit ASCII
                case "1":
                    display = @"8-bit ASCII";
                    break;
                //UTF-16    
                case "2":
                    display = @"UTF-16";
                    break;
                //UTF-8
                case "3":
                    display = @"UTF-8";
                    break;
                //UTF-32
                case "4":
                    display = @"UTF-32";
                    break;
            }
            // For example, index "7" is treated as user-defined or reserved and passes with no
            // restriction. Index "3" passes only if the common name is exactly "UTF-8"; "utf-8"
            // fails because string.Equals is ordinal and case-sensitive.
            if (display == string.Empty)
            {
                encoding = string.Format(@"<{0}> value ({1}) indicates that <{2}> {3}", csiInfo.FullyQualifiedElementName, csiValue,
                                         cscsInfo.FullyQualifiedElementName, "is user-defined or reserved, so this test is Opaque (no restrictions).");
                correlates = true;
            }
            else
            {
                correlates = csnValue.Equals(display);
                encoding = string.Format(@"<{0}> value ({1}) indicates that <{2}> {3}", csiInfo.FullyQualifiedElementName, csiValue,
                                         cscsInfo.FullyQualifiedElementName, string.Format("value ({0}) shall equal ({1}).", csnValue, display));
            }

            var result = correlates ? eResult.Ok : eResult.Error;

            // The result is reported at level L2 under the test name "CSN-Dependent", the same
            // name used by the two missing-element errors.
            return new Result(eLevel.L2, "CSN-Dependent", result, tableInfo.Append(encoding).ToString());
        }

        #endregion
    }
}

/*
 * Parses a transaction date element from XML into Date, Year or YearMonth sub-elements, then picks
 * the character format that fits the first parsed child. The constructor's order matters:
 * ValidSubElements must be filled before Parse reads it, and Parse must fill Elements before
 * SetDependentValues inspects them. Children not in the valid list become UndefinedElement
 * entries, and comment nodes are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDate
{
    #region Class: Type01_TransactionDate
    // 5     0 1     DAT     TRANSACTION DATE     M    N[8]
    [XmlInclude(typeof(YearMonth))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Date))]
    [XmlInclude(typeof(Year))]
    public class Type01_TransactionDate : LocalDateBase
    {
        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type01_TransactionDate()
        {
        }

        public Type01_TransactionDate(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 5;
            Mnemonic = "DAT";
            // Parse matches each child's name against this list, so it has to be assigned before
            // the call below or no child would be recognised.
            ValidSubElements = new List<Xml_Information>
                                   {
                                       Date.Info,
                                       Year.Info,
                                       YearMonth.Info
                                   };

            Parse();

            SetDependentValues();
        }
        #endregion

        #region Accessors

        #region Methods

        /// <summary>
        /// Only the first element decides the format. A missing first element or a Date gives
        /// exactly 10 characters of digits and dashes, and YearMonth gives 7. Anything else,
        /// including Year or an undefined first child, gives exactly 4 digits.
        /// </summary>
        private void SetDependentValues()
        {
            var element = Elements.FirstOrDefault();
            if ((element == null) || (element.RootNode.Name == Date.Info.FullyQualifiedElementName))
                CharFormat = new CharacterConstraints(10, 10, new NumericSpecial(CharTypeSpecial.DashSpecialChar()));
            else if (element.RootNode.Name == YearMonth.Info.FullyQualifiedElementName)
                CharFormat = new CharacterConstraints(7, 7, new NumericSpecial(CharTypeSpecial.DashSpecialChar()));
            else
                CharFormat = new CharacterConstraints(4, 4, new Numeric());
        }
        
        #endregion

        #region Overrides

        /// <summary>
        /// Children are added in document order, and duplicates are kept. The method is sealed, so
        /// the call from the constructor cannot reach a further override.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(SubGroupUtils.GetDateSubElement(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unrecognised nodes are wrapped with this class's Info rather than with a
                    // name of their own.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
        #endregion
        #endregion

        public static Xml_Information Info = new Xml_Information("TransactionDate", Xml_Namespace.Biom);
    }
    #endregion
}

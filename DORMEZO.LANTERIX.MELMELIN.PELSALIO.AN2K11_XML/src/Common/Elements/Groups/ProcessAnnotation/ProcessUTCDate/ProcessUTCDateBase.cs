/*
 * Models a UTC date as a value element whose text must be exactly 20 characters, drawn from
 * numerics plus the UTC special characters, and which may hold nested DateTime children. The main
 * constructor passes those constraints to the base, sets the field number, mnemonic and allowed
 * child list, and only then calls Parse. Parse walks the root node's children. Matching children
 * become DateTime elements, comment nodes are skipped, and anything else becomes an
 * UndefinedElement. Value checking is handed to a shared UTC-date test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using System.Xml.Serialization;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation.ProcessUTCDate
{
    /// <summary>
    /// These attributes register the two runtime types Parse can add to Elements, so XmlSerializer
    /// can write and read them through the base element type.
    /// </summary>
    [XmlInclude(typeof(DateTime))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ProcessUTCDateBase : ValueElement
    {
        #region Xml_Information

        /// <summary>
        /// Information related to the ProcessUTCDate element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ProcessUTCDate", Xml_Namespace.Biom);

        #endregion Xml_Information

        #region Constructors

        /// <summary>
        /// Sets no constraints, field number, mnemonic or sub-element list, and does not parse.
        /// </summary>
        public ProcessUTCDateBase()
        {
        }
        /// <summary>
        ///  Main constructor.
        /// </summary>
        /// <param name="root">is the root XML node from which the instance is created.</param>
        /// <param name="recType">is the record type.</param>
        public ProcessUTCDateBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(20, 20, new NumericSpecial(CharTypeSpecial.UtcChars())))
        {
            FieldNumber = 902;
            Mnemonic = An2K11Tags.FieldMnem.GMT;
            // This must be assigned before Parse, because Parse's Any check reads it and would
            // throw on a null list.
            ValidSubElements = new List<Xml_Information> { DateTime.Info };
            // Parse is sealed, so subclasses cannot change the parsing that runs inside this
            // constructor.
            Parse();
           
        }

        #endregion Constructors

        #region Element

        public override void Test()
        {
            base.Test();
        }

        #region Validation

        protected override Result TestValue()
        {
            // The UTC format rules live in the shared test helper, not in this class.
            return ValueElementTests.TestUtcDateXml(this);
        }

        #endregion Validation

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Matching compares node.Name, which is the prefixed name, with each allowed fully
                // qualified name as an exact string.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    // Every match is built as DateTime, because DateTime.Info is the only entry in
                    // the allowed list.
                    Elements.Add(new DateTime(node, RecordType));
                    continue;
                }
                // Comment nodes are dropped without creating any element, so they never show up as
                // undefined content.
                if (node.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                //if we reach this point then it is an undefined element
                Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion Element
    }
}

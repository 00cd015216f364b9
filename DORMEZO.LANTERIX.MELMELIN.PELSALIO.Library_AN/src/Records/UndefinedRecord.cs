/*
 * Represents a record whose element is not recognised. It is built with record type 0, and Refine
 * wraps each child XML element whose name is not the comment marker in an UndefinedElement. When
 * tested, it records one error saying the record is undefined and then tests its children. Because
 * that error is always added, its OverallResult is Fail once Test has run.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using XML = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Enums = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using StringMarkup = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    public class UndefinedRecord : RecordElement
    {
        #region Public Variables

        /// <summary>
        /// Name and namespace description passed to every UndefinedElement created in Refine.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("UndefinedRecord", Xml_Namespace.Melmelin);

        #endregion Public Variables

        #region Constructor

        public UndefinedRecord() { }

        public UndefinedRecord(XElement root)
            : base(root, 0)
        {
            // Replaces the list made by the base constructor with a new empty one, so Refine
            // starts from no children.
            this.Elements = new List<Element>();
        }

        #endregion Constructor

        #region Public Methods

        public override void Refine()
        {
            // Skips children whose qualified name equals SharedConstants.CommentId. Each call
            // appends, so calling Refine or Parse twice adds each child twice.
            foreach (XElement xchild in RootNode.Elements().Where(node => node.FullyQualifiedName() != SharedConstants.CommentId))
            {
                // Each wrapper carries the shared Info and this record's type, which is 0 when the
                // root constructor was used.
                this.Elements.Add(new UndefinedElement(xchild, Info, RecordType));
            }
        }

        public override void Test()
        {
            var testName = TestNameFormat("ElementUndefined");
            // Added on every call, so running Test twice records the error twice.
            Results.Add(new Classes.Result(Enums.eLevel.L2, testName, Enums.eResult.Error,
                        String.Format("Record <{0}> is not defined in the base standard.", XNode_Ext.FullyQualifiedName(RootNode))));

            // Runs the base Test, which walks the child elements and tests each one.
            base.Test();
        }

        #endregion Public Methods

        #region _Standard Dynamic Methods for Creating Record_

        public override string TestTitle
        {
            // Overrides the "Type0" form, so test names read like "Undefined
            // Record:<ns:Rec>-ElementUndefined".
            get { return String.Format("Undefined Record:<{0}>", this.RootNode.FullyQualifiedName()); }
        }

        public override string Title
        {
            get { return String.Format("Undefined Record Type: <{0}>", this.RootNode.FullyQualifiedName()); }
        }

        #endregion _Standard Dynamic Methods for Creating Record_
    }
}

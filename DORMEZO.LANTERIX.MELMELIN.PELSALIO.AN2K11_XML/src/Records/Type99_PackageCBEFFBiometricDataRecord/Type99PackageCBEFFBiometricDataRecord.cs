/*
 * Builds the element list for a type 99 record from the children of its XML node. Parse compares
 * each child name with seven known element types, adds a typed object for each match and skips
 * comment nodes. An unknown name becomes a UserDefinedElement or an UndefinedElement. The choice
 * depends on a running count of earlier children and on two flags that track whether a category
 * code was followed by a reference identification.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord.CBEFFImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserDefinedElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordCategoryCodeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageReferenceIdentificationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessAnnotationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssociatedContextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageHashValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceRepresentationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type99_CBEFFImage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UndefinedElement))]
    public class Type99PackageCBEFFBiometricDataRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// The node-taking constructor hands this number to the base constructor as the record
        /// type.
        /// </summary>
        public static readonly uint RecType = 99;

        public static Xml_Information Info = new Xml_Information("PackageCBEFFBiometricDataRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// This constructor does not call Parse itself.
        /// </summary>
        public Type99PackageCBEFFBiometricDataRecord(XmlNode root)
            : base(root, RecType)
        {
        }

        /// <summary>
        /// This is the parameterless form for XmlSerializer. It passes no record type and parses
        /// nothing.
        /// </summary>
        public Type99PackageCBEFFBiometricDataRecord()
        {
        }


        public override void Parse()
        {
            // checkOrder1 turns true at the first category code and stays true. checkOrder2 copies
            // checkOrder1 at each reference identification, so a reference id seen before any
            // category code leaves it false.
            bool checkOrder1 = false;
            bool checkOrder2 = false;
            // i counts every child, comments and known elements included. The exception is an
            // unknown non-comment child, which undoes its own increment.
            int i = 0;

            foreach (XmlNode node in RootNode)
            {
                i++;

                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    checkOrder1 = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    checkOrder2 = checkOrder1;
                }
                else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(node, RecordType));
                }
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                }
                else if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(node, RecordType));
                }
                else if (node.Name == Type99_CBEFFImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type99_CBEFFImage(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Undoing the increment makes i the number of earlier children, leaving out
                    // earlier unknown ones. A run of unknowns therefore keeps the same i: category
                    // code, reference id, unknown, unknown gives i == 2 for both unknowns and two
                    // UserDefinedElement entries.
                    i--;
                    // An unknown node becomes UserDefinedElement only when exactly two counted
                    // nodes precede it and a category code was followed by a reference id. Example:
                    // category code, reference id, unknown gives i == 2 and UserDefinedElement. A
                    // comment node between them raises i to 3, which gives UndefinedElement.
                    if (checkOrder1 && checkOrder2 && i == 2)
                    {
                        // Reaching here needs a category code followed by a reference id as the
                        // only counted children so far. The reverse order also gives i == 2 but
                        // leaves checkOrder2 false, so the node takes the else branch.
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        // Every other unknown node is reported as undefined.
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }

    }
}

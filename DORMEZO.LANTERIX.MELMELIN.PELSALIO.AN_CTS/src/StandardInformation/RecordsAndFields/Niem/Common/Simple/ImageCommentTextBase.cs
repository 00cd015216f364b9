/*
 * Models the image comment text as an optional value element that may occur at most once. It uses
 * the base constructor that takes a field number directly and passes no character constraint. It
 * reports its value descriptions through a fresh Info_XX_020_COM_2011 on each read of
 * ValueDescriptions.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;

    // <xs:element name="ImageCommentText" type="niem-xs:stringSimpleType">
    public class ImageCommentTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCommentText", Xml_Namespace.Biom);

        public ImageCommentTextBase()
        { }

        public ImageCommentTextBase(XElement root, uint recType, uint fldNum)
            : base(root, recType, fldNum)
        {
            // A minimum of 0 makes the element optional, and a maximum of 1 forbids repeats.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Takes no record type or field number, so the same description applies wherever
                // the element is used.
                return new Info_XX_020_COM_2011();
            }
        }

        public override void Test()
        {
            base.Test();
        }
    }
}

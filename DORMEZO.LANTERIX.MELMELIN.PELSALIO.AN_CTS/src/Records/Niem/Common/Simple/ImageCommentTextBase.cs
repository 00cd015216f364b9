/*
 * Represents an optional comment text element that may occur at most once. It takes its field
 * number from the caller and gets its value rules from Info_XX_020_COM_2011, not from a character
 * constraint.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageCommentTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCommentText", Xml_Namespace.Biom);

        public ImageCommentTextBase() { }
        public ImageCommentTextBase(System.Xml.XmlNode root, uint recType, uint fldNum) :
            base(root, recType, fldNum)
        {
            // Together with the next line, this allows zero or one occurrence of the element.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// A new description object is built each time this property is read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_XX_020_COM_2011();
        public override void Test() => base.Test();
    }
}

using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// A subfield: the information items between two record separators of a tagged field.
    /// </summary>
    public interface ISubField
    {
        List<InformationItem> InformationItems { get; set; }
        List<Result> Results { get; set; }
        uint ParentRecordType { get; set; }
        uint ParentFieldNumber { get; set; }
        CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding { get; set; }
        string TestNameFormat(string testName, string testPrefix = null);
    }
}

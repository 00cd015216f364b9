using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// A test of one value against a constraint (member of, range, comparison, ...).
    /// </summary>
    public interface IValueTest
    {
        string Description { get; }
        string PassCondition { get; }
        Result ValidCharCount(string testName, string testValue, string valueDescritpion = "value");
        Result ValidValue(string testName, string testValue, eValueType valueType, string valueDescritpion = "value", bool verbose = true, bool parseDataWide = false, bool reportType = true);
        string PassConditionMessage(string valueTitle, eValueType valueType);
        string PassConditionMessage(string valueTitle);
    }
}

/*
 * Records whether an element meets a presence dependency between two kinds of XML items. It looks
 * up the items of each kind by their fully qualified names, wraps each set in a presence
 * condition, and adds one if-then test result to the element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    public static class ElementConditionalTests
    {
        public static void DependentInfoItems(Element ele, Xml_Information dependentInfo,
            Xml_Information dependUponInfo, string dependentMnem, string dependUponMnem)
        {
            // The test name records the depended-upon mnemonic first and then the dependent one.
            string name = ele.TestNameFormat(string.Format("Conditional-{0}-{1}", dependUponMnem, dependentMnem));

            // Both lookups use the fully qualified element name, so items are matched on their
            // full names.
            List<Element> dependUponInfoItemsPresent = ele.GetElementsByName(dependUponInfo.FullyQualifiedElementName);

            List<Element> conditionalElements
                = ele.GetElementsByName(dependentInfo.FullyQualifiedElementName);

            var conditionalIfs = new CondElementPresent(dependUponInfo,
                dependUponInfoItemsPresent);

            // This dependent condition is passed to TestIfThen ahead of the depended-upon one, so
            // the argument order is reversed from the order in which these are built.
            var conditionalDependent = new CondElementPresent(dependentInfo, conditionalElements);

            // The if-then result is appended to the element's own Results rather than returned.
            ele.Results.Add(
                ConditionalTests.TestIfThen(name, conditionalDependent, conditionalIfs));
        }
    }
}

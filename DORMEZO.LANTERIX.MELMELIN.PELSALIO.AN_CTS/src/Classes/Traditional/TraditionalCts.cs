using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional
{
    /// <summary>
    /// Traditional-encoding test suite base of the AN suites. The testers are static, so one set is
    /// shared by every record, field and item under test; they start as the 2011 testers and a
    /// suite for another edition replaces them in its Process before testing.
    /// </summary>
    public class TraditionalCts : Library_AN.Cts.TraditionalCts
    {
        public static RecordLevelTests RecordLevelTester = new RecordLevelTests();
        public static FieldLevelTests FieldLevelTester = new FieldLevelTests();
        public static SubFieldLevelTests SubFieldLevelTester = new SubFieldLevelTests();
        public static InformationItemLevelTests InformationItemLevelTester = new InformationItemLevelTests();
        public static GenericTests GenericTester = new GenericTests();
        public static ValueContainerTests ValueContainerTester = new ValueContainerTests();
    }
}

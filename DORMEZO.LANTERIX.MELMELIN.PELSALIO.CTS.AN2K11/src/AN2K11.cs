using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11
{
    //Traditional Information
    //Ansi / Pelsalio Melmelin 1-2011 CTS
    [XmlInclude(typeof(TraditionalTransaction2011))]
    public class AN2K11 : TraditionalCts
    {
        public AN2K11()
        {
            // With no data, this holds an empty 2011 transaction. This is the form XmlSerializer
            // needs in order to rebuild the object.
            TransactionUnderTest = new TraditionalTransaction2011();
        }

        public AN2K11(byte[] data)
        {
            // The raw bytes go straight to the 2011 transaction; reading and checking wait for
            // Process.
            TransactionUnderTest = new TraditionalTransaction2011(data);
        }

        public override bool Process()
        {
            SetTesters();
            return base.Process();
        }

        /// <summary>
        /// A caller that parses (ParseFileAsTransaction) and then tests meets the same 2011 testers
        /// as Process.
        /// </summary>
        public override void Test()
        {
            SetTesters();
            base.Test();
        }

        private void SetTesters()
        {
            Library_AN.Cts.TraditionalCts.StandardInfo = TransactionUnderTest.StandardUnderTest;
            // Every tester level is set to its 2011 version, replacing what another edition's suite
            // left in the shared statics.
            RecordLevelTester = new RecordLevelTests();
            FieldLevelTester = new FieldLevelTests();
            SubFieldLevelTester = new SubFieldLevelTests();
            InformationItemLevelTester = new InformationItemLevelTests();
            GenericTester = new GenericTests();
            ValueContainerTester = new ValueContainerTests();
        }
    }
}

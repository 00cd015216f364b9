/*
 * Two information-item classes check one numeric field of a tagged record. Each wraps a base item
 * together with its own value-description object. Test runs the inherited checks and then appends
 * one level-one result from ValueTest. ValueTest needs the value to parse as an unsigned integer,
 * then combines a conditional greater-than check with a divisible-by-ten check. The two classes
 * differ only in threshold and label text.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.InfoItems
{
    [XmlInclude(typeof(Info_17_027_HIG_2011))]
    public class InfoItem_17_027_HIG_An2011 : Classes.Traditional.Tagged.InformationItem
    {
        public InfoItem_17_027_HIG_An2011() { }
        public InfoItem_17_027_HIG_An2011(Library_AN.Fields.IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_17_027_HIG_2011()) { }

        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read rather than cached.
            get { return new Info_17_027_HIG_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // Runs after base.Test, so the value result is added after the inherited results in
            // Results.
            Results.Add(ValueTest());
        }
        public Result ValueTest()
        {
            string testName = TestNameFormat("Value");
            uint val;
            // When parsing fails this returns early with an error quoting the raw string, and no
            // threshold check runs.
            if (!GetValueUint(out val))
                return new Result(eLevel.L1, testName, eResult.Error, "HIG Value Present (" + GetValueString() + ") Is Not A Positive Integer");

            CondValueTest cond = new CondValueTest(new GreaterThan("510", true), this, ValueDescriptions);
            // For example, 520 % 10 is 0, which passes, while 515 leaves 5, which fails.
            bool equalsTest = (val % 10 == 0);
            // This message is attached whether the status ends up Ok or Error.
            string error = string.Format("{0} greater than equal to 510 and evenly divisble by 10", val);
            // Both checks must hold, so 515 fails even if it clears the threshold.
            eResult status = (cond.Status && equalsTest ? eResult.Ok : eResult.Error);
            return new Result(eLevel.L1, testName, status, error);
        }
    }

    [XmlInclude(typeof(Info_17_027_LOW_2011))]
    public class InfoItem_17_027_LOW_An2011 : Classes.Traditional.Tagged.InformationItem
     {
         public InfoItem_17_027_LOW_An2011() { }
         public InfoItem_17_027_LOW_An2011(Library_AN.Fields.IInformationItem baseInfoItem)
             : base(baseInfoItem, new Info_17_027_LOW_2011()) { }

         public override ValueDescriptions ValueDescriptions
         {
             get { return new Info_17_027_LOW_2011(); }
         }

         public override void Test()
         {
             base.Test();
             Results.Add(ValueTest());
         }
         public Result ValueTest()
         {
             string testName = TestNameFormat("Value");
             uint val;
             if (!GetValueUint(out val))
                 return new Result(eLevel.L1, testName, eResult.Error, "LOW Value Present (" + GetValueString() + ") Is Not A Positive Integer");

             // Same pattern as the HIG item, with the threshold passed as the text "500".
             CondValueTest cond = new CondValueTest(new GreaterThan("500", true), this, ValueDescriptions);
             bool equalsTest = (val % 10 == 0);
             string error = string.Format("{0} greater than equal to 500 and evenly divisble by 10", val);
             eResult status = (cond.Status && equalsTest ? eResult.Ok : eResult.Error);
             return new Result(eLevel.L1, testName, status, error);
         }

     }
}

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Tests that can be called by profile test cases.  These tests compare actual contents
    /// between tested elements (XML schemas, for example).
    /// </summary>
    public static class ConditionalTests
    {
        /// <summary>
        /// Test the specified conditional which can be passed or failed.
        /// </summary>
        /// <param name="testName">Mandated test name</param>
        /// <param name="conditional">The IConditional condition.</param>
        public static Result TestConditional(string testName, IConditional conditional)
        {
            // Only the ListResults text of the condition goes into the message; an empty list
            // yields an empty detail string, so the message ends after the pass description.
            string message = CompileConditionalResults(new List<IConditional> { conditional });
            eResult result = conditional.Status ? eResult.Ok : eResult.Error;

            string resultMessage = string.Format("The following condition is {0}: {1}. {2}",
                                result == eResult.Ok ? "true" : "false",
                                conditional.PassDescription,
                                message);

            // Every evaluated conditional is reported at level L2; only TestOpaque uses L1.
            return new Result(eLevel.L2, testName, result, resultMessage);
        }

        /// <summary>
        /// Creates an information record (not a test).  This is used to provide 
        /// feedback or guidance for other tests.  (Telling the testers that we can not validate 
        /// something due to other parts of the profile, for example.)
        /// </summary>
        /// <param name="testName">Name of the test.</param>
        /// <param name="message">Info text.</param>
        public static Result TestOpaque(string testName, string message = "")
        {
            // Always Ok at level L1, so an information record can never fail a run.
            return new Result(eLevel.L1, testName, eResult.Ok, message);
        }

        /// <summary>
        /// Evaluates: if A1, then if B1, then C1; else if A2, then if B2, then C2.
        /// The test fails only when both applicable 'if' conditions are true and the
        /// matching 'then' condition is false.  Otherwise there is no requirement or it is met.
        /// </summary>
        public static Result TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(string testName,
            IConditional condA1, IConditional condB1, IConditional condC1,
            IConditional condA2, IConditional condB2, IConditional condC2)
        {
            eResult result;
            var prefix = new StringBuilder(string.Format("If {0}, then if {1}, then {2}. Else if {3}, then if {4}, then {5}. ",
                condA1.PassDescription, condB1.PassDescription, condC1.PassDescription,
                condA2.PassDescription, condB2.PassDescription, condC2.PassDescription));

            // Detail is compiled from all six conditions even when only one branch decides the
            // result, so the explanation shows every status.
            string detail = CompileConditionalResults(new List<IConditional> { condA1, condB1, condC1, condA2, condB2, condC2 });

            // The else branch is taken only when A1 is false; A2 is never consulted when A1 is
            // true, even if B1 is false.
            if (condA1.Status)
            {
                if (condB1.Status)
                {
                    if (condC1.Status)
                    {
                        result = eResult.Ok;
                        prefix.Append(string.Format("The conditional is true. {0}", detail));
                    }
                    else
                    {
                        result = eResult.Error;
                        prefix.Append(string.Format("The conditional is false. {0}", detail));
                    }
                }
                else
                {
                    // B1 false under a true A1 passes without falling through to the A2 branch.
                    result = eResult.Ok;
                    prefix.Append(string.Format("The second if condition is false, so there is no requirement. {0}", detail));
                }
            }
            else
            {
                if (condA2.Status)
                {
                    if (condB2.Status)
                    {
                        if (condC2.Status)
                        {
                            result = eResult.Ok;
                            prefix.Append(string.Format("The conditional is true. {0}", detail));
                        }
                        else
                        {
                            result = eResult.Error;
                            prefix.Append(string.Format("The conditional is false. {0}", detail));
                        }
                    }
                    else
                    {
                        result = eResult.Ok;
                        prefix.Append(string.Format("The second if condition in the else clause is false, so there is no requirement. {0}", detail));
                    }
                }
                else
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("Neither if statement is true, so there is no requirement. {0}", detail));
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Evaluates: if A, then B; else if C, then D.
        /// The test fails when A is true and B is false, or when A is false, C is true
        /// and D is false.  If neither A nor C is true, there is no requirement.
        /// </summary>
        public static Result TestIfAThenBElseIfCThenD(string testName,
            IConditional condA, IConditional condB, IConditional condC, IConditional condD)
        {
            eResult result;
            var prefix = new StringBuilder(string.Format("If {0}, then {1}. Else if {2}, then {3}. ",
                condA.PassDescription, condB.PassDescription, condC.PassDescription, condD.PassDescription));

            // This full four-condition detail is kept only on the A-false path; the A-true path
            // replaces it with A and B alone.
            string detail = CompileConditionalResults(new List<IConditional> { condA, condB, condC, condD });

            if (!condA.Status)
            {
                if (condC.Status)
                {
                    if (condD.Status)
                    {
                        result = eResult.Ok;
                        prefix.Append(string.Format("The conditional is true. {0}", detail));
                    }
                    else
                    {
                        result = eResult.Error;
                        prefix.Append(string.Format("The conditional is false. {0}", detail));
                    }
                }
                else
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("Neither 'if' condition is true, so there is no requirement. {0}", detail));
                }
            }
            else
            {
                if (!condB.Status)
                {
                    // When A is true, C and D are irrelevant, so their results are left out of the
                    // explanation.
                    detail = CompileConditionalResults(new List<IConditional>() { condA, condB });

                    result = eResult.Error;
                    prefix.Append(string.Format("The conditional is false. {0} ", detail));
                }
                else
                {
                    detail = CompileConditionalResults(new List<IConditional>() { condA, condB });

                    result = eResult.Ok;
                    prefix.Append(string.Format("The conditional is true. {0}", detail));
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Evaluates: if A, then if B, then C.
        /// The test fails only when A and B are true and C is false.
        /// If A or B is false, there is no requirement.
        /// </summary>
        public static Result TestIfAThenIfBThenC(string testName,
            IConditional condA, IConditional condB, IConditional condC)
        {
            eResult result;
            var prefix = new StringBuilder(string.Format("If {0}, then if {1}, then {2}. ",
                condA.PassDescription, condB.PassDescription, condC.PassDescription));

            string detail = CompileConditionalResults(new List<IConditional> { condA, condB, condC });

            // Checks run in order A, B, C; C's status matters only when A and B are both true.
            if (!condA.Status)
            {
                result = eResult.Ok;
                prefix.Append(string.Format("The first condition is false, so there is no requirement. {0}", detail));
            }
            else if (!condB.Status)
            {
                result = eResult.Ok;
                prefix.Append(string.Format("The first condition is true, but the second condition is false, so there is no requirement. {0} ",
                    detail));
            }
            else if (!condC.Status)
            {
                result = eResult.Error;
                prefix.Append(string.Format("The first two conditions are true, but the third condition is false. {0}",
                    detail));
            }
            else
            {
                result = eResult.Ok;
                prefix.Append(string.Format("All conditions are true. {0}",
                    detail));
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Evaluates: A if and only if B.
        /// [true,true] and [false,false] have result [Ok];
        /// [true,false] and [false,true] have result [Error].
        /// </summary>
        public static Result TestIfAndOnlyIf(string testName, IConditional first, IConditional second,
            bool reportDetailedResults = true)
        {
            eResult result;
            var prefix = new StringBuilder(string.Format("{0} if and only if {1}. ", first.PassDescription, second.PassDescription));

            // With reportDetailedResults false, no detail is compiled and the message holds only
            // the rule statement.
            String detail = reportDetailedResults ? string.Format(" {0}", CompileConditionalResults(new List<IConditional> { first, second })) : "";

            if (!first.Status)
            {
                if (!second.Status)
                {
                    result = eResult.Ok;
                    // The outcome is decided the same way whether or not detail is reported; the
                    // flag only controls the text.
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("Neither condition is true.{0}",
                            detail));
                    }
                }
                else
                {
                    result = eResult.Error;
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("The first condition is false, but the second condition is true.{0}",
                            detail));
                    }
                }
            }
            else
            {
                if (!second.Status)
                {
                    result = eResult.Error;
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("The first condition is true, but the second condition is false.{0}",
                            detail));
                    }
                }
                else
                {
                    result = eResult.Ok;
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("Both conditions are true.{0}",
                            detail));
                    }
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Tests whether the supplied list exhibits "if any are one and then all are"
        /// characteristics.
        /// 
        /// Example:  If any of the following is met, then all must be met:
        ///           { A_IS_TRUE, B_IS_TRUE, C_IS_TRUE...}
        /// </summary>
        public static Result TestIfOneThenAll(string testName, IEnumerable<IConditional> condList)
        {
            if (condList == null)
            {
                throw new InvalidOperationException("GenericTests: TestIfOneThenAll Conditional Test--Null List parameter");
            }

            // An array is reused as is; any other sequence is materialized once so it is not
            // enumerated repeatedly.
            IConditional[] asArray = condList as IConditional[] ?? condList.ToArray();
            // One condition cannot express "if any then all", so fewer than two is rejected rather
            // than trivially passing.
            if (asArray.Count() < 2)
            {
                throw new InvalidOperationException("GenericTests: TestIfOneThenAll Conditional Test--More than 1 condition must be specified");
            }

            eResult result;
            var dispList = asArray.Select(mssg => mssg.PassDescription)
                .ToList()
                .GetCsvFromList(true);

            var prefix = new StringBuilder(string.Format("If any of the following conditions are true, then all must be true: [{0}]. ", dispList));

            // The false conditions decide the outcome: all false passes, none false passes, and
            // any mix fails. For example, 3 conditions with 1 false gives Error.
            var detail = asArray.Where(cond => !cond.Status).ToList();


            if (detail.Count == asArray.Count())
            {
                result = eResult.Ok;
                prefix.Append("All conditions are false, so there is no requirement for any of the conditions to be true.");
            }
            else if (detail.Count > 0)
            {
                result = eResult.Error;
                // The detail lists results from every condition, not only the false ones.
                prefix.Append(string.Format("{0} are present. [{1}].", detail.Count == 1 ? "Error" : "Errors", CompileConditionalResults(condList.ToList())));
            }
            else
            {
                result = eResult.Ok;
                prefix.Append("All conditions are true.");
            }


            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// This uses the C-style Conditional (a.k.a., (if A then B)).
        /// Evaluates the two part combination
        /// b-c combination [true,true] must have result [Ok]
        /// b-d combination [false,true] must have result[Ok]
        /// a-c combination[true,false] must have result[Error]
        /// 
        /// The ENTIRE combination given must have a result of Ok, or the test fails.
        /// If the first part of the combination has a result of false, (e.g., an 
        /// [false,true])
        /// the test passes since there is no requirement for any possible combination.
        /// </summary>
        public static Result TestIfThen(string testName,
    IConditional first, IConditional second,
            bool reportDetailedResults = true)
        {
            // Calls the overload with reverse false, so the first argument is the "if".
            return TestIfThen(testName, first, second, false, reportDetailedResults);
        }

        /// <summary>
        /// The same as C-style "if-then" conditional except that B is "if" and A is "then".
        /// </summary>
        public static Result TestIfBThenA(string testName,
    IConditional first, IConditional second,
            bool reportDetailedResults = true)
        {
            return TestIfThen(testName, first, second, true, reportDetailedResults);
        }

        /// <summary>
        /// This uses the C-style Conditional (a.k.a., (if A then B)).
        /// Evaluates the two part combination
        /// b-c combination [true,true] must have result [Ok]
        /// b-d combination [false,true] must have result[Ok]
        /// a-c combination[true,false] must have result[Error]
        /// 
        /// The ENTIRE combination given must have a result of Ok, or the test fails.
        /// If the first part of the combination has a result of false, (e.g., an 
        /// [false,true])
        /// the test passes since there is no requirement for any possible combination.
        /// </summary>
        /// <param name="reverse">If true, the second condition is the "if" and the first is the "then".</param>
        public static Result TestIfThen(string testName,
            IConditional first, IConditional second,
            bool reverse,
            bool reportDetailedResults = true)
        {
            eResult result;
            // With reverse true, the roles swap: second becomes the "if" and first the "then", and
            // the message wording follows the swapped order.
            IConditional one = reverse ? second : first;
            IConditional two = reverse ? first : second;
            var prefix = new StringBuilder(string.Format("If {0}, then {1}. ", one.PassDescription, two.PassDescription));
            // Detail keeps the argument order first, second regardless of reverse.
            String detail = reportDetailedResults ? string.Format(" {0}", CompileConditionalResults(new List<IConditional> { first, second })) : "";

            if (!one.Status)
            {
                result = eResult.Ok;
                if (reportDetailedResults)
                {
                    prefix.Append(string.Format("The first condition is false, so there is no requirement.{0}",
                            detail));
                }
            }
            else
            {
                if (!two.Status)
                {
                    result = eResult.Error;
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("The first condition is true, but the second condition is false.{0} ",
                            detail));
                    }

                }
                else
                {
                    result = eResult.Ok;
                    if (reportDetailedResults)
                    {
                        prefix.Append(string.Format("Both conditions are true.{0}",
                            detail));
                    }
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Evaluates: if A, then B, else C.
        /// If the 'if' condition is true, the 'then' condition must be true;
        /// otherwise the 'else' condition must be true, or the test fails.
        /// </summary>
        public static Result TestIfThenElse(string testName,
            IConditional ifCondition, IConditional thenCondition, IConditional elseCondition)
        {
            eResult result;
            var prefix = new StringBuilder(string.Format("If {0}, then {1}, else {2}. ",
                ifCondition.PassDescription, thenCondition.PassDescription, elseCondition.PassDescription));

            string detail = CompileConditionalResults(new List<IConditional> { ifCondition, thenCondition, elseCondition });

            // When the "if" is false, only the else condition counts, and the then condition's
            // status is ignored.
            if (!ifCondition.Status)
            {
                if (elseCondition.Status)
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("The 'else' condition is true. {0}", detail));
                }
                else
                {
                    result = eResult.Error;
                    prefix.Append(string.Format("The 'else' condition is false. {0}", detail));
                }
            }
            else
            {
                if (!thenCondition.Status)
                {
                    result = eResult.Error;
                    prefix.Append(string.Format("The 'if/then' statement is false. {0} ", detail));
                }
                else
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("The if/then statement is true. {0}", detail));
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        /// <summary>
        /// Evaluates the exclusive or of two conditions.
        /// [true,false] and [false,true] have result [Ok];
        /// [true,true] and [false,false] have result [Error].
        /// </summary>
        public static Result TestXor(string testName, IConditional first, IConditional second)
        {

            eResult result;
            var prefix = new StringBuilder(string.Format("Either {0} or {1}. ", first.PassDescription, second.PassDescription));

            string detail = CompileConditionalResults(new List<IConditional> { first, second });

            // Passes exactly when the two statuses differ; both true and both false fail.
            if (!first.Status)
            {
                if (second.Status)
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("Only the second condition is true. {0}", detail));
                }
                else
                {
                    result = eResult.Error;
                    prefix.Append(string.Format("Both conditions are false. {0}", detail));
                }
            }
            else
            {
                if (!second.Status)
                {
                    result = eResult.Ok;
                    prefix.Append(string.Format("Only the first condition is true. {0} ", detail));
                }
                else
                {
                    result = eResult.Error;
                    prefix.Append(string.Format("Both conditions are true. {0}", detail));
                }
            }

            return new Result(eLevel.L2, testName, result, prefix.ToString());
        }

        private static string CompileConditionalResults(IEnumerable<IConditional> condList, string prefix = "Detailed results: ")
        {
            // Flattens every condition's ListResults, drops empty strings and removes duplicates,
            // keeping first-seen order, so the same message from two conditions appears once.
            var resultList = condList.SelectMany(cond => cond.ListResults, (cond, theResults) => new { cond, theResults })
                .Where(a => a.theResults != String.Empty).Select(a => a.theResults).Distinct().ToList();

            // An empty list gives an empty string instead of a bare prefix with empty brackets.
            return !resultList.Any<string>() ? string.Empty : string.Format("{0} [{1}]", prefix, resultList.GetCsvFromList(";"));
        }
    }
}

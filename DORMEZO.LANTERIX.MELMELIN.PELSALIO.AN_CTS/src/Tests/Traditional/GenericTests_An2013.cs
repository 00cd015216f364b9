/*
 * Subclasses GenericTests as GenericTests_An2013, adding nothing beyond an empty parameterless
 * constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    public class GenericTests_An2013 : GenericTests
    {
        public GenericTests_An2013()
        {
        }
    }
}

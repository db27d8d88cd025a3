/*
 * Declares TestResult, an empty type with only a parameterless constructor.
 */
namespace DataAnalysisModule
{
    public class TestResult
    {
        public TestResult()
        {

        }
    }
}

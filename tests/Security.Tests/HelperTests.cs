/*
 * Checks that an answer hash verifies only the exact same answer, case included, and that hashing
 * the same answer twice gives different strings.
 */
using SSPRHelper;
using Xunit;

namespace Security.Tests
{
    public class HelperTests
    {
        [Fact]
        public void AnswerHashMatchesOnlyTheSameAnswer()
        {
            string hash = Helper.GetAnswerHash("Blue Whale");
            Assert.True(Helper.IsSameAnswer("Blue Whale", hash));
            Assert.False(Helper.IsSameAnswer("blue whale", hash));
            Assert.NotEqual(hash, Helper.GetAnswerHash("Blue Whale"));
        }
    }
}

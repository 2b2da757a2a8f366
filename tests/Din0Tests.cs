using Xunit;

namespace Fenvilin.Tests
{
    public class Din0Tests
    {
        const string RightKey = "a8000a68a697ffd6a968296a0c202";

        [Fact]
        public void KeyThatWalksToXIsAcceptedAndAWrongOneRefused()
        {
            Assert.True(Din0.CheckKey(RightKey));
            Assert.False(Din0.CheckKey("a8000a68a697ffd6a968296a0c203"));
        }

        [Fact]
        public void RightKeyInFlagFormatIsAccepted()
        {
            Assert.True(Din0.CheckKey("fenvilin{" + RightKey + "}"));
        }

        [Theory]
        [InlineData("A8000a68a697ffd6a968296a0c202")] // uppercase hex digit
        [InlineData("a8000g")]                        // non-hex character
        [InlineData("0")]                             // down into a wall
        [InlineData("b")]                             // right, then back onto a walked cell
        [InlineData("a8000a68")]                      // ends before X
        [InlineData("")]                              // empty key
        public void WrongKeysAreRefused(string key)
        {
            Assert.False(Din0.CheckKey(key));
        }
    }
}

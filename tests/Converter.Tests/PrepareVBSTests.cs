using Xunit;

namespace Vallerel.Misc.VBS
{
    public class PrepareVBSTests
    {
        [Fact]
        public void MergesCommentsAndJoinsContinuedLines()
        {
            string vbs = "' first | part\r\n\r\n  ' second\r\nx = a & _\r\n    b\r\n";

            VBSTransformer.GetTransformer().PrepareVBS(ref vbs);

            Assert.Equal("' first \u0001 part|___BLANK_LINE| second\n\rx = a &  b\n\r'___BLANK_LINE\n\r", vbs);
        }
    }
}

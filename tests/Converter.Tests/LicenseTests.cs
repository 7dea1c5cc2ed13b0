/*
 * A wrong key is refused by both Test and Register, whether it is empty or a patterned string, and
 * the controller stays in trial mode afterwards.
 */
using Xunit;

namespace Vallerel.Misc.VBS
{
    public class LicenseTests
    {
        [Fact]
        public void RefusesAWrongLicence()
        {
            LicenseController controller = LicenseController.GetLicenseController();

            Assert.False(controller.Test("Jane Doe", ""));
            Assert.False(controller.Test("Jane Doe", "0123456789ABCDEF-01234567-0123456789ABCDEF"));
            Assert.False(controller.Register("Jane Doe", "0123456789ABCDEF-01234567-0123456789ABCDEF"));
            Assert.Equal(LicenseMode.Trial, controller.GetLicenseMode());
        }
    }
}

/*
 * Runs the app through HostRun with a semicolon-separated command script and checks the printed
 * log for banner setup, splash state and the MainMenu load.
 */
using Xunit;

namespace Tests
{
    public class SplashTests
    {
        [Fact]
        public void SplashAddsTheBannerAndOpensTheMenuAfterTwoSeconds()
        {
            // The show runs at 1.9 s, just before two seconds, so the splash is still active; the
            // extra 0.2 s takes the run past the load.
            string output = HostRun.Run("wait 1.9; show SplashScreenManager; wait 0.2");
            Assert.Contains("[startapp] add AUTOMATIC banner at BOTTOM", output);
            Assert.Contains("SplashScreenManager pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("[scene] load MainMenu", output);
        }

        [Fact]
        public void AdsFreeSplashAddsNoBanner()
        {
            string output = HostRun.Run("wait 2.1", "int AdsFreeVersion 1");
            // Matching the bare prefix fails on any startapp line, not only the banner one.
            Assert.DoesNotContain("[startapp]", output);
            Assert.Contains("[scene] load MainMenu", output);
        }

        [Fact]
        public void BadCommandsSayWhyAndTheRunGoesOn()
        {
            string output = HostRun.Run("press NoSuch.METHOD; jump; click Nothing; wait 2.1");
            Assert.Contains("no script type NoSuch", output);
            Assert.Contains("unknown command: jump", output);
            Assert.Contains("no active object named Nothing", output);
            // Finding the load after three bad commands shows they did not stop the run.
            Assert.Contains("[scene] load MainMenu", output);
        }
    }
}

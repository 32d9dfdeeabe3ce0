using Xunit;

namespace CPFConsole.Tests
{
    // The model's rules, run tick by tick through the form with the model's timer stopped.
    public class DynamicModelTests
    {
        [Fact]
        public void HoldsAtTheAnchorDepthButDeAnchorRises()
        {
            using (Bench bench = new Bench())
            {
                bench.Check("CheckBoxToAutomate", false);
                bench.Deliver(Bench.Message("Anchor", "PID On", 9));
                bench.Type("rtbPIDuCPS", "-200000");
                bench.Type("rtbAnchorDepth", "1");
                Bench.ResetModel();
                bench.ModelTick();
                Assert.Equal("0 0 -1", bench.Model);
                // An anchor depth box left empty while typing does not stop the model.
                bench.Type("rtbAnchorDepth", "");
                bench.ModelTick();
                Assert.Equal("0 0 -1", bench.Model);

                bench.Type("rtbCPFState", "DeAnchor");
                bench.ModelTick();
                Assert.Equal("-0.0035 0.07 -0.965", bench.Model);
                bench.ModelTick();
                Assert.Equal("-0.93", bench.Text("rtbDynamicModelDepth"));
            }
        }

        [Fact]
        public void RestartsAtMinusOneOnReachingTheSurface()
        {
            using (Bench bench = new Bench())
            {
                bench.Check("CheckBoxToAutomate", false);
                bench.Deliver(Bench.Message("Ascend", "PID On", 9));
                bench.Type("rtbPIDuCPS", "1000000000");
                Bench.ResetModel();
                bench.ModelTick();
                Assert.True(double.Parse(bench.Text("rtbDynamicModelDepth")) > 0);
                bench.ModelTick();
                Assert.Equal("0 0 -1", bench.Model);
                // Counts that are not a number add no weight change.
                bench.Type("rtbPIDuCPS", "-12.3-");
                bench.ModelTick();
                Assert.Equal("0 0 -1", bench.Model);
            }
        }
    }
}

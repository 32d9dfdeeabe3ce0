namespace CPFConsole
{
    // Latest values from the form, read by DataVisualizer.
    public class GlobalVars
    {
        public double GlobalModelPressure;
        public double GlobalPressure;
        public double GlobalBellowsPos;
        public double GlobalPlatformVelocity;
        public double GlobalModelVelocity;
    }
}

using System.Text.RegularExpressions;
using System;

namespace CPFConsole
{
    class DynamicModel
    {
        /// <summary>
        /// Static state is shared by every DynamicModel instance. Depth is negative below the
        /// surface, and the float starts at -1.
        /// </summary>
        private static double weightIntegration = 0, velocityFromIntegral = 0, positionFromIntegral = -1;
        private static double acceleration = 0, netForce = 0, dragForce = 0, buoyancyLoss = 0;
        private readonly Form1 form;
        public double targetDepth;
        public double encoderCountsPerRevolution = 500;  // encoder counts per revolution
        public double motorInterpolation = 4;
        public double pumpDisplacement = 0.692 * Math.Pow(10, -6);  //cubic meters per revolution
        public double pumpEfficiency = 0.40;

        /*Getting states for dynamic model*/
        public DynamicModel(Form1 form)
        {
            this.form = form;
        }

        /*Updates the position of the CPF in the water column and calculates the relative buoyancy changes of the float*/
        public void CalculateBuoyantForce()
        {
            // An anchor depth that is not a number, such as an empty box while typing, keeps the
            // last target.
            if (double.TryParse(form.anchorDepth, out double anchor))
                targetDepth = anchor;
            if (form.PID_IsOn) {
                double CPS; 
                // The weight change is added only when the text is a number with a digit.
                // Otherwise the accumulated weight change is kept as it is.
                if (Regex.IsMatch(form.uCPS_Value, @"\d") && double.TryParse(form.uCPS_Value, out CPS))
                {
                    /*Equation:
                     * F_b = Change in buoyant force
                     * CPS = ESC counts per second from motor
                     * EC = encoder counts per rev. 500
                     * MI = motor interpolation. 4 relative counts
                     * PD = pump displacement. 0.692 mililiters/rev (0.692x10^-6)
                     * PE - pump efficiency
                     * g = gravity

                    F_b = (CPS/(EC*MI)) * PE * g * PD
                    */

                    double F_b = weightDisplacedPerSecond(CPS)/2;
                    // Weight change accumulates across steps, so it is the total buoyancy change
                    // since the last reset. Example: CPS 2000 gives 2000/(500*4) = 1 rev/s, and
                    // 1*0.40*10050*0.692e-6 ≈ 0.00278 per second, halved for the step.
                    weightIntegration = weightIntegration + F_b;
                }

                dragForce = dragForceCalculation(velocityFromIntegral);
                buoyancyLoss = buoyancyLossCompression(positionFromIntegral);

                int M_b = 1; //mass of the buoyancy engine
                double M_TOT = 40*M_b; // approximated mass of the total vehicle assembly
                netForce = weightIntegration - dragForce;
                acceleration = netForce / M_TOT;
                // Dividing by 2 here, and in the depth update, integrates over a half-unit step to
                // match F_b/2.
                velocityFromIntegral = velocityFromIntegral + (acceleration / 2);

            }

            /*When the velocity reaches a target depth and its not the final depth in the anchor sequence. Zero all position factors*/
            if ((Math.Abs(positionFromIntegral) >= targetDepth) && !(form.CPFState_Value == "DeAnchor"))
            {
                // Motion is zeroed so the float holds at the target depth.
                velocityFromIntegral = 0;
                weightIntegration = 0;
                acceleration = 0;
            }
            // Reaching or passing the surface restarts the model at -1.
            if (positionFromIntegral >= 0)
            {
                velocityFromIntegral = 0;
                weightIntegration = 0;
                acceleration = 0;
                positionFromIntegral = -1;
            }
            if (form.CPFState_Value == "DeAnchor")
                velocityFromIntegral = 0.070;
            // Negative velocity deepens the float. A positive velocity, such as the fixed 0.070
            // rise, moves it toward the surface.
            positionFromIntegral = positionFromIntegral + (velocityFromIntegral / 2);

            form.modelAcceleration = System.Convert.ToString(Math.Round(acceleration, 4));
            form.modelVelocity = System.Convert.ToString(Math.Round(velocityFromIntegral, 4));
            form.modelDepth = System.Convert.ToString(Math.Round(positionFromIntegral, 4));
            // The displayed command depth is a positive magnitude.
            form.commandDepth = System.Convert.ToString(Math.Abs(Math.Round(positionFromIntegral, 4)));
        }

        private double weightDisplacedPerSecond(double CPS)
        {
            double EC = encoderCountsPerRevolution * motorInterpolation;
            double g = 10050; //change to pressure unit for N/m2 using the density of the ocean instead of fresh water
            return (CPS / EC) * pumpEfficiency * g * pumpDisplacement;
        }

        private double buoyancyLossCompression(double pressure)
        {
            double C_A = 2.29 * Math.Pow(10, -5);
            double g = 10050; //change to pressure unit for N/m2 using the density of the ocean instead of fresh water
            return pressure * C_A * g;
        }

        private double dragForceCalculation(double velocity)
        {
            double C_d = 1.1; //drag coefficient
            double D = .36; //diameter in m
            double r = D / 2; //radius in m
            double rho = 1026; //density of seawater in kg/m3
            double force = C_d * Math.Pow(r, 2) * Math.PI * rho * 0.5;
            // Squaring loses the sign, so Math.Sign keeps drag opposing the motion. Example: v =
            // 0.1 gives a drag of about 0.01*57.4 ≈ 0.574.
            return Math.Sign(velocity) * Math.Pow(velocity, 2) * force;
        }

    }
}

// Stand-in for the random deviate library that the engine links (ignbin, snorm): both hand on to
// MathNet.Numerics' distributions, drawing from one shared generator.
using MathNet.Numerics.Distributions;

internal static partial class Module
{
    private static readonly System.Random generator = new System.Random();

    /// <summary>
    /// A binomial deviate: successes in n trials of probability pp.
    /// </summary>
    public static int ignbin(int n, double pp)
    {
        lock (generator)
            return Binomial.Sample(generator, pp, n);
    }

    /// <summary>
    /// A standard normal deviate.
    /// </summary>
    public static double snorm()
    {
        lock (generator)
            return Normal.Sample(generator, 0.0, 1.0);
    }
}

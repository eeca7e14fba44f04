internal static partial class Module{
    /// <summary>
    /// draws a binomial deviate for n trials with probability pp
    /// </summary>
    /// <param name="n"></param>
    /// <param name="pp"></param>
    /// <returns></returns>
    public static double Binomial_Deviate(double n, double pp){
        // The cast truncates toward zero, so 7.9 trials become 7.
        return ignbin((int) n, pp);
    }


    /// <summary>
    /// splits n into ncat categories by the fractions in p
    /// </summary>
    /// <param name="n"></param>
    /// <param name="p"></param>
    /// <param name="ncat"></param>
    /// <param name="ix"></param>
    public static void Multinomial_Deviate(double n, double[] p, int ncat, double[] ix){
        for (int i = 0; i < ncat; i++){
            // Stores the exact share rather than a random draw, so values can be fractional: n=10,
            // p[i]=0.25 gives 2.5. p and ix need ncat entries.
            ix[i] = p[i] * n;
        }
    }


    /// <summary>
    /// draws a normal deviate with mean av and standard deviation sd
    /// </summary>
    /// <param name="av"></param>
    /// <param name="sd"></param>
    /// <returns></returns>
    public static double Normal_Deviate(double av, double sd){
        return snorm() * sd + av;
    }
}

using System;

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
    /// draws a multinomial deviate: splits n into ncat categories by the fractions in p
    /// </summary>
    /// <param name="n"></param>
    /// <param name="p"></param>
    /// <param name="ncat"></param>
    /// <param name="ix"></param>
    public static void Multinomial_Deviate(double n, double[] p, int ncat, double[] ix){
        double left = n, share = 1.0;
        for (int i = 0; i < ncat - 1; i++){
            // Each category draws its count binomially from what is left, with its part of the
            // probability that is left; the last category takes the rest, so the counts add up to
            // n. p and ix need ncat entries.
            ix[i] = share > 0.0 ? ignbin((int) left, Math.Min(1.0, p[i] / share)) : 0.0;
            left -= ix[i];
            share -= p[i];
        }
        ix[ncat - 1] = left;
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

internal static partial class Module
{
    /// <summary>
    /// Fitness of an offspring under Medea, from its genotype and its mother's. Two bits a locus,
    /// bits 0-1 the sex bits, element i at locus i. Each element that the mother carries and the
    /// offspring lacks lets the offspring survive with 1 - maternal lethality, unless cross-rescue is
    /// on and the offspring carries any element. Each element that the offspring carries costs
    /// 1 - cost when homozygous and 1 - dominance x cost when heterozygous.
    /// </summary>
    public static double Fitness_Calculation_Medea(int genotype, int motherGenotype)
    {
        double fitness = 1.0;
        int elements = (1 << (2 * NUMBER_OF_MEDEA_ELEMENTS)) - 1;
        bool rescued = MEDEA_CROSS_RESCUE != 0 && (genotype >> 2 & elements) != 0;
        for (int element = 1; element <= NUMBER_OF_MEDEA_ELEMENTS; element++)
        {
            int alleles = genotype >> (element << 1) & 3;
            if ((motherGenotype >> (element << 1) & 3) != 0 && alleles == 0 && !rescued)
                fitness = (1.0 - MEDEA_MATERNAL_LETHALITY) * fitness;
            if (alleles == 3)
                fitness = (1.0 - MEDEA_FITNESS_COST) * fitness;
            else if (alleles != 0)
                fitness = (1.0 - MEDEA_FITNESS_COST_DOMINANCE * MEDEA_FITNESS_COST) * fitness;
        }
        return fitness;
    }
}

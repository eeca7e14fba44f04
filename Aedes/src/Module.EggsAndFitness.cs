/*
 * Advances egg cohorts by one simulated day and turns packed genotype integers into fitness
 * multipliers. It ends with small helpers that read and write 32-bit fields at fixed byte offsets
 * of unmanaged records. Eggs_Daily_Calculation builds a daily survival rate from temperature,
 * drying and predation factors. It applies a one-time genotype fitness through Fitness_Calculation
 * or Fitness_Calculation_Medea, then accumulates development, decides hatching and returns the
 * hatched count. The egg and fitness code both depend on shared global settings such as
 * GENETIC_CONTROL_METHOD, SIMULATION_MODE1, SIMULATION_MODE2 and Date. The helpers copy one field
 * into a result, compare or step stored positions, or forward their arguments to another routine
 * together with a default tag value.
 */
using System;

internal partial class Module
{
    /// <summary>
    /// Advances one egg cohort by one day and returns the number of eggs that hatch. The age is
    /// incremented on every call that gets past the empty check, whatever else happens.
    /// </summary>
    public static unsafe double Eggs_Daily_Calculation(
            Eggs_Cohort* cohort,
            double dryMaximumTemperature,
            double dryMinimumTemperature,
            double dryMeanTemperature,
            double maximumTemperature,
            double minimumTemperature,
            double waterLevel,
            double sunExposure,
            double saturationDeficit,
            double meanTemperature
        )
    {
        // The three environmental factors and the nominal rate are multiplied into a single daily
        // survival. Each factor keeps 1.0 unless one of its conditions matches, so an unmatched
        // factor leaves survival unchanged.
        double temperatureSurvival;
        double predationSurvival;
        double hatchRatio;
        double dryingSurvival;
        int submergedHeight = 0;
        double fitness;
        double hatched = 0.0;
        hatchRatio = 0.0;
        // A cohort holding exactly zero eggs returns before anything is touched, so its
        // development total and embryonation flag stay as they were, along with its age.
        if ( cohort->num == 0.0 )
        {
            return 0.0;
        }
        predationSurvival = 1.0;
        dryingSurvival = 1.0;
        temperatureSurvival = 1.0;
        double inverseGasConstant;
        double inverseKelvin;
        double kelvin;
        double dailySurvival;
        // Baseline daily rate that the temperature, drying and predation factors scale in the
        // product taken before survival is applied.
        double nominalSurvival = NOMINAL_DAILY_SURVIVAL_EGGS;
        // At or above the high limit, the fixed high-temperature survival applies outright.
        if ( maximumTemperature >= EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT )
        {
            temperatureSurvival = EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE;
        }
        // Between the normal upper limit and the high limit, survival falls linearly from 1.0 to
        // the high-temperature value. With, say, an upper limit of 30, a high limit of 40 and a
        // high value of 0.6, a maximum of 35 gives 1 - 0.4/10*5 = 0.8.
        if ( maximumTemperature < EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT && maximumTemperature >= EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT )
        {
            temperatureSurvival = 1.0 - (1.0 - EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE) / (EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT - EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT) * (maximumTemperature - EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT);
        }
        // The cold factor multiplies onto the hot factor rather than replacing it, so a day that
        // is both too hot and too cold gets both losses.
        if ( minimumTemperature <= EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT )
        {
            temperatureSurvival = EGG_DAILY_SURVIVAL_LOW_TEMPERATURE * temperatureSurvival;
        }
        // Ramps linearly from 1.0 at the normal lower limit down to the low-temperature value at
        // the low limit. With a lower limit of 10, a low limit of 0 and a low value of 0.5, a
        // minimum of 5 gives 1 - 0.5/10*5 = 0.75, which is then multiplied by the hot factor.
        if ( minimumTemperature > EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT && minimumTemperature <= EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT )
        {
            temperatureSurvival = (1.0 - (1.0 - EGG_DAILY_SURVIVAL_LOW_TEMPERATURE) / (EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT - EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT) * (EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT - minimumTemperature)) * temperatureSurvival;
        }
        // A water level of exactly 0.0 selects the dry-day branch. Here the dry temperatures
        // overwrite the wet factor instead of multiplying it. If none of the four tests below
        // matches, the factor computed from the wet temperatures is kept.
        if ( waterLevel == 0.0 )
        {
            // The four dry tests run in sequence and the last one that matches wins. A hot and a
            // cold condition on the same day therefore leave only the cold value, or a later ramp.
            if ( dryMaximumTemperature >= EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT )
            {
                temperatureSurvival = EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE;
            }
            if ( dryMinimumTemperature <= EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT )
            {
                temperatureSurvival = EGG_DAILY_SURVIVAL_LOW_TEMPERATURE;
            }
            if ( dryMaximumTemperature < EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT && dryMaximumTemperature >= EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT )
            {
                temperatureSurvival = 1.0 - (1.0 - EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE) / (EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT - EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT) * (dryMaximumTemperature - EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT);
            }
            if ( dryMinimumTemperature > EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT && dryMinimumTemperature <= EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT )
            {
                temperatureSurvival = 1.0 - (1.0 - EGG_DAILY_SURVIVAL_LOW_TEMPERATURE) / (EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT - EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT) * (EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT - dryMinimumTemperature);
            }
            // Strong sun gives a single fixed drying survival, whatever the saturation deficit.
            if ( sunExposure > EGG_DAILY_SURVIVAL_DRY_CONTAINER_SUNEXPOSURE_LIMIT )
            {
                dryingSurvival = EGG_DAILY_SURVIVAL_DRY_CONTAINER_HIGH_SUNEXPOSURE;
            }
            // In weaker sun, drying survival depends on saturation deficit: a fixed value at or
            // below the low limit, another at or above the high limit, and linear between them.
            // With limits 10 and 20 and values 0.95 and 0.75, a deficit of 15 gives 0.95 -
            // 0.2/10*5 = 0.85.
            if ( sunExposure <= EGG_DAILY_SURVIVAL_DRY_CONTAINER_SUNEXPOSURE_LIMIT )
            {
                if ( saturationDeficit <= EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT )
                {
                    dryingSurvival = EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT;
                }
                if ( saturationDeficit >= EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT_LIMIT )
                {
                    dryingSurvival = EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT;
                }
                if ( saturationDeficit > EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT && saturationDeficit < EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT_LIMIT )
                {
                    dryingSurvival = EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT - (EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT - EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT) / (EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT_LIMIT - EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT) * (saturationDeficit - EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT);
                }
            }
        }
        else
        {
            dryingSurvival = 1.0;
        }
        // Predation survival falls linearly from 1.0 at the low limit to the fixed value at the
        // high limit. A mean exactly equal to the low limit matches no branch and keeps the
        // initial 1.0, which is the same result as below the limit.
        if ( meanTemperature >= EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT )
        {
            predationSurvival = EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE;
        }
        if ( meanTemperature < EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT && meanTemperature > EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT )
        {
            predationSurvival = 1.0 - (1.0 - EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE) / (EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT - EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT) * (meanTemperature - EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT);
        }
        if ( meanTemperature < EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT )
        {
            predationSurvival = 1.0;
        }
        // Dry days recompute predation from the dry mean temperature. If that mean equals the low
        // limit exactly, no branch matches and the value derived from meanTemperature remains.
        if ( waterLevel == 0.0 )
        {
            if ( dryMeanTemperature >= EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT )
            {
                predationSurvival = EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE;
            }
            if ( dryMeanTemperature < EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT && dryMeanTemperature > EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT )
            {
                predationSurvival = 1.0 - (1.0 - EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE) / (EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT - EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT) * (dryMeanTemperature - EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT);
            }
            if ( dryMeanTemperature < EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT )
            {
                predationSurvival = 1.0;
            }
        }
        // Genotype fitness is applied only on the call where age equals the stage-specific age.
        // Age is checked before it is incremented at the end, so this happens once per cohort, and
        // only when Date is non-zero and FITNESS_COST_STAGE is 0. It is applied before daily
        // survival, so both losses compound on that day.
        if ( FITNESS_COST_STAGE == 0 && cohort->age == FITNESS_COST_STAGE_SPECIFIC_AGE && Date != 0 )
        {
            // Fitness_Calculation leaves method 4 at 1.0, so that method takes its value from
            // Fitness_Calculation_Medea, which also receives the mother's genotype.
            if ( GENETIC_CONTROL_METHOD == 4 )
            {
                fitness = Fitness_Calculation_Medea(cohort->genotype, cohort->mother_genotype);
                // This fitness draw uses Binomial_Deviate regardless of SIMULATION_MODE2, unlike
                // the daily survival and hatching steps below.
                cohort->num = Binomial_Deviate(cohort->num, fitness);
            }
            else
            {
                fitness = Fitness_Calculation(cohort->genotype);
                cohort->num = Binomial_Deviate(cohort->num, fitness);
            }
        }
        // For example, predation 0.9, drying 1.0, temperature 0.8 and nominal 0.95 give 0.684.
        dailySurvival = predationSurvival * dryingSurvival * temperatureSurvival * nominalSurvival;
        // SIMULATION_MODE2 selects a binomial draw of survivors. Otherwise the expected value is
        // kept, so 100 eggs at 0.684 become 68.4 and the count can turn fractional.
        if ( SIMULATION_MODE2 )
        {
            cohort->num = Binomial_Deviate(cohort->num, dailySurvival);
        }
        if ( !SIMULATION_MODE2 )
        {
            cohort->num = cohort->num * dailySurvival;
        }
        // Converts water level to an integer height scale that is compared with cohort->height.
        // Without SIMULATION_MODE1, a level of 3.0 gives round(1.7) = 2; with it, round(17.0) =
        // 17. Math.Round by default rounds exact midpoints to the even integer.
        if ( !SIMULATION_MODE1 )
        {
            submergedHeight = (int)Math.Round(waterLevel * 0.5 + 0.2);
        }
        if ( SIMULATION_MODE1 )
        {
            submergedHeight = (int)Math.Round(waterLevel * 5.0 + 2.0);
        }
        // Eggs not yet flagged embryonated either keep accumulating development or, once past the
        // threshold, make their first hatch decision.
        if ( cohort->embryonated == 0 )
        {
            // Development is added only in the else branch. On the call where physdev first
            // crosses the threshold there is no hatching, and the hatch decision begins on the
            // next call.
            if ( cohort->physdev > PHYSIOLOGICAL_DEVELOPMENT_THRESHOLD_EMBRYONATION )
            {
                if ( meanTemperature >= MINIMUM_TEMPERATURE_FOR_EGGHATCH )
                {
                    // Submerged eggs all hatch and the flag stays 0, so if they are still present
                    // on a later call this branch runs again.
                    if ( cohort->height <= submergedHeight )
                    {
                        hatchRatio = 1.0;
                    }
                    else
                    {
                        // An unflooded cohort hatches only the fixed fraction once. It is then
                        // flagged so later calls use the submerged-only daily ratio.
                        hatchRatio = RATIO_OF_EGGS_HATCHING_WITHOUT_FLOODING;
                        cohort->embryonated = 1;
                    }
                }
                // Too cold to hatch: the cohort is still flagged embryonated, so after that it can
                // only hatch through the submerged daily ratio.
                if ( meanTemperature < MINIMUM_TEMPERATURE_FOR_EGGHATCH )
                {
                    cohort->embryonated = 1;
                    hatchRatio = 0.0;
                }
            }
            else
            {
                // Converts the mean temperature to kelvin by adding 273.15. The
                // temperature-dependent rate expression is multiplied by 24 and added to physdev,
                // a running total carried across calls.
                kelvin = meanTemperature + 273.15;
                inverseKelvin = 1.0 / kelvin;
                inverseGasConstant = 1.0 / R;
                cohort->physdev = Math.Exp(inverseGasConstant * DHA_EMBRYONATION * (0.003355704697986577 - inverseKelvin)) * (kelvin * 0.003355704697986577) * RO25_EMBRYONATION / (Math.Exp((1.0 / THALF_EMBRYONATION - inverseKelvin) * (inverseGasConstant * DHH_EMBRYONATION)) + 1.0) * 24.0 + cohort->physdev;
            }
        }
        else if ( meanTemperature >= MINIMUM_TEMPERATURE_FOR_EGGHATCH && cohort->height <= submergedHeight )
        {
            // Already embryonated eggs hatch a fixed daily fraction, but only when it is warm
            // enough and they sit at or below the submerged height.
            hatchRatio = DAILY_RATIO_OF_EMBRYONATED_EGGS_THAT_HATCH_IF_SUBMERGED;
        }
        // Hatching needs water. In a dry container nothing hatches even if a ratio was chosen
        // above, although the embryonated flag may already have been set. The hatched count is not
        // subtracted from cohort->num within this method.
        if ( waterLevel != 0.0 && hatchRatio > 0.0 )
        {
            if ( SIMULATION_MODE2 )
            {
                hatched = Binomial_Deviate(cohort->num, hatchRatio);
            }
            if ( !SIMULATION_MODE2 )
            {
                hatched = cohort->num * hatchRatio;
            }
        }
        cohort->age = cohort->age + 1;
        return hatched;
    }

    /// <summary>
    /// Stores the result of bkr(self) at offset 4, zeroes the int at offset 8 and returns the same
    /// pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ap* bki(std.ap* self)
    {
        *(int*)((nint)self + 4) = bkr(self);
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns self unchanged and touches no fields.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.cr* bkt(std.cr* self)
    {
        return self;
    }

    /// <summary>
    /// Forwards the range to cdq with a default input_iterator_tag value as the extra argument.
    /// </summary>
    public static unsafe void cdp(std.ap* self, std.ap.const_iterator _First, std.ap.const_iterator _Last)
    {
        var tag = default(std.input_iterator_tag);
        cdq(self, _First, _Last, tag);
    }

    /// <summary>
    /// Maps a bit-packed genotype to a fitness multiplier, chosen by GENETIC_CONTROL_METHOD and the
    /// EU_TYPE or MD_TYPE setting. A result of 0.0 is returned early for combinations the rules
    /// treat as lethal.
    /// </summary>
    public static double Fitness_Calculation(int genotype)
    {
        // 1.0 is the result for methods 2, 4 and 5, for any unlisted method value, for EU_TYPE
        // values outside 1 to 4, and for MD_TYPE values other than 1 and 2.
        var fitness = 1.0;
        double betaFactor;
        double alphaFactor;
        double gammaFactor;
        int locus;
        double deltaFactor;
        int lociCount;
        double homozygousCost;
        int shift;
        int killingLocus;
        int alphaHigh;
        int betaHigh;
        int gammaHigh;
        int deltaHigh;
        int firstLocusBits;
        int alphaAlleles;
        int betaAlleles;
        int alleles;
        double dominance;
        switch ( GENETIC_CONTROL_METHOD )
        {
            case 0:
                fitness = 1.0;
                break;
            case 1:
                // EU_TYPE 1 to 4 map to cases 0 to 3. Each construct occupies a two-bit pair; both
                // bits set counts as homozygous and one bit as heterozygous. No EU branch reads
                // bits 0 and 1.
                switch ( EU_TYPE - 1 )
                {
                    case 0:
                        fitness = 1.0;
                        // Alpha uses bits 32 and 16, beta bits 8 and 4. Homozygous gives (1-c)^2
                        // and heterozygous (1-c)^(2*dominance). With c = 0.1 and dominance 0.5,
                        // genotype 52 gives alpha 0.81 times beta 0.9, which is 0.729.
                        alphaAlleles = genotype & 48;
                        if ( alphaAlleles != 0 )
                        {
                            if ( (genotype & 32) != 0 && (genotype & 16) != 0 )
                            {
                                alphaFactor = 1.0 - FITNESS_COST_CONSTRUCT_ALPHA;
                                fitness = alphaFactor * alphaFactor;
                            }
                            else
                            {
                                fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_ALPHA, FITNESS_COST_DOMINANCE * 2.0);
                            }
                        }
                        betaAlleles = genotype & 12;
                        if ( betaAlleles != 0 )
                        {
                            if ( (genotype & 8) != 0 && (genotype & 4) != 0 )
                            {
                                betaFactor = 1.0 - FITNESS_COST_CONSTRUCT_BETA;
                                fitness = betaFactor * betaFactor * fitness;
                            }
                            else
                            {
                                fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_BETA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                            }
                        }
                        // Carrying only one of the two constructs is lethal, while carrying both
                        // or neither is not. Genotype 48 returns 0.0; genotype 52 keeps 0.729.
                        if ( betaAlleles != 0 && alphaAlleles == 0 || betaAlleles == 0 && alphaAlleles != 0 )
                        {
                            fitness = 0.0;
                            return fitness;
                        }
                        break;
                    case 1:
                        fitness = 1.0;
                        // Three constructs: alpha in bits 128 and 64, beta in 32 and 16, gamma in
                        // 8 and 4. Each costs the same way as in the first case, and the factors
                        // multiply.
                        alphaHigh = genotype & 128;
                        if ( alphaHigh != 0 && (genotype & 64) != 0 )
                        {
                            alphaFactor = 1.0 - FITNESS_COST_CONSTRUCT_ALPHA;
                            fitness = alphaFactor * alphaFactor;
                        }
                        if ( alphaHigh != 0 && (genotype & 64) == 0 || alphaHigh == 0 && (genotype & 64) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_ALPHA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        betaHigh = genotype & 32;
                        if ( betaHigh != 0 && (genotype & 16) != 0 )
                        {
                            betaFactor = 1.0 - FITNESS_COST_CONSTRUCT_BETA;
                            fitness = betaFactor * betaFactor * fitness;
                        }
                        if ( betaHigh != 0 && (genotype & 16) == 0 || betaHigh == 0 && (genotype & 16) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_BETA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        gammaHigh = genotype & 8;
                        if ( gammaHigh != 0 && (genotype & 4) != 0 )
                        {
                            gammaFactor = 1.0 - FITNESS_COST_CONSTRUCT_GAMMA;
                            fitness = gammaFactor * gammaFactor * fitness;
                        }
                        if ( gammaHigh != 0 && (genotype & 4) == 0 || gammaHigh == 0 && (genotype & 4) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_GAMMA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        firstLocusBits = genotype & 192;
                        // Lethal when alpha or beta is present without gamma, or gamma is present
                        // without both of them. Genotype 192 returns 0.0, as does genotype 12.
                        if ( (firstLocusBits != 0 || (genotype & 48) != 0) && (genotype & 12) == 0 || firstLocusBits == 0 && (genotype & 48) == 0 && (genotype & 12) != 0 )
                        {
                            fitness = 0.0;
                            return fitness;
                        }
                        break;
                    case 2:
                        fitness = 1.0;
                        // Four constructs, from alpha in bits 512 and 256 down to delta in bits 8
                        // and 4, each multiplying its own cost into fitness.
                        alphaHigh = genotype & 512;
                        if ( alphaHigh != 0 && (genotype & 256) != 0 )
                        {
                            alphaFactor = 1.0 - FITNESS_COST_CONSTRUCT_ALPHA;
                            fitness = alphaFactor * alphaFactor;
                        }
                        if ( alphaHigh != 0 && (genotype & 256) == 0 || alphaHigh == 0 && (genotype & 256) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_ALPHA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        betaHigh = genotype & 128;
                        if ( betaHigh != 0 && (genotype & 64) != 0 )
                        {
                            betaFactor = 1.0 - FITNESS_COST_CONSTRUCT_BETA;
                            fitness = betaFactor * betaFactor * fitness;
                        }
                        if ( betaHigh != 0 && (genotype & 64) == 0 || betaHigh == 0 && (genotype & 64) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_BETA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        gammaHigh = genotype & 32;
                        if ( gammaHigh != 0 && (genotype & 16) != 0 )
                        {
                            gammaFactor = 1.0 - FITNESS_COST_CONSTRUCT_GAMMA;
                            fitness = gammaFactor * gammaFactor * fitness;
                        }
                        if ( gammaHigh != 0 && (genotype & 16) == 0 || gammaHigh == 0 && (genotype & 16) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_GAMMA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        deltaHigh = genotype & 8;
                        if ( deltaHigh != 0 && (genotype & 4) != 0 )
                        {
                            deltaFactor = 1.0 - FITNESS_COST_CONSTRUCT_DELTA;
                            fitness = deltaFactor * deltaFactor * fitness;
                        }
                        if ( deltaHigh != 0 && (genotype & 4) == 0 || deltaHigh == 0 && (genotype & 4) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_DELTA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        firstLocusBits = genotype & 768;
                        // Lethal when any of the first three constructs is present without delta,
                        // or delta is present without all of them.
                        if ( (firstLocusBits != 0 || (genotype & 192) != 0 || (genotype & 48) != 0) && (genotype & 12) == 0 || firstLocusBits == 0 && (genotype & 192) == 0 && (genotype & 48) == 0 && (genotype & 12) != 0 )
                        {
                            fitness = 0.0;
                            return fitness;
                        }
                        break;
                    case 3:
                        fitness = 1.0;
                        // Costs match the previous case, but the lethality rule below pairs the
                        // constructs differently.
                        alphaHigh = genotype & 512;
                        if ( alphaHigh != 0 && (genotype & 256) != 0 )
                        {
                            alphaFactor = 1.0 - FITNESS_COST_CONSTRUCT_ALPHA;
                            fitness = alphaFactor * alphaFactor;
                        }
                        if ( alphaHigh != 0 && (genotype & 256) == 0 || alphaHigh == 0 && (genotype & 256) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_ALPHA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        betaHigh = genotype & 128;
                        if ( betaHigh != 0 && (genotype & 64) != 0 )
                        {
                            betaFactor = 1.0 - FITNESS_COST_CONSTRUCT_BETA;
                            fitness = betaFactor * betaFactor * fitness;
                        }
                        if ( betaHigh != 0 && (genotype & 64) == 0 || betaHigh == 0 && (genotype & 64) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_BETA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        gammaHigh = genotype & 32;
                        if ( gammaHigh != 0 && (genotype & 16) != 0 )
                        {
                            gammaFactor = 1.0 - FITNESS_COST_CONSTRUCT_GAMMA;
                            fitness = gammaFactor * gammaFactor * fitness;
                        }
                        if ( gammaHigh != 0 && (genotype & 16) == 0 || gammaHigh == 0 && (genotype & 16) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_GAMMA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        deltaHigh = genotype & 8;
                        if ( deltaHigh != 0 && (genotype & 4) != 0 )
                        {
                            deltaFactor = 1.0 - FITNESS_COST_CONSTRUCT_DELTA;
                            fitness = deltaFactor * deltaFactor * fitness;
                        }
                        if ( deltaHigh != 0 && (genotype & 4) == 0 || deltaHigh == 0 && (genotype & 4) != 0 )
                        {
                            fitness = Math.Pow(1.0 - FITNESS_COST_CONSTRUCT_DELTA, FITNESS_COST_DOMINANCE * 2.0) * fitness;
                        }
                        firstLocusBits = genotype & 768;
                        // Lethal when alpha or beta is present with neither gamma nor delta, or
                        // gamma or delta is present with neither alpha nor beta.
                        if ( (firstLocusBits != 0 || (genotype & 192) != 0) && ((genotype & 48) == 0 && (genotype & 12) == 0) || firstLocusBits == 0 && (genotype & 192) == 0 && ((genotype & 48) != 0 || (genotype & 12) != 0) )
                        {
                            fitness = 0.0;
                            return fitness;
                        }
                        break;
                }
                break;
            case 2:
                break;
            case 3:
                // These branches match whole genotype values rather than testing bits. Any value
                // not listed keeps 1.0.
                if ( MD_TYPE != 1 )
                {
                    if ( MD_TYPE == 2 )
                    {
                        fitness = 1.0;
                        // Heterozygous costs here are linear: cost times dominance. A cost of 0.2
                        // with dominance 0.5 gives 0.9.
                        if ( genotype == 4 || genotype == 16 )
                        {
                            fitness = 1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE * MD_FITNESS_COST_DOMINANCE;
                        }
                        if ( genotype == 48 || genotype == 12 )
                        {
                            fitness = 1.0 - FITNESS_COST_INSENSITIVE_NATURAL * MD_FITNESS_COST_DOMINANCE;
                        }
                        if ( genotype == 28 || genotype == 52 )
                        {
                            fitness = (1.0 - FITNESS_COST_INSENSITIVE_NATURAL * MD_FITNESS_COST_DOMINANCE) * (1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE * MD_FITNESS_COST_DOMINANCE);
                        }
                        // The values in this chain never overlap those tested above, so each
                        // listed genotype receives exactly one assignment.
                        if ( genotype == 20 ) fitness = 1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE;
                        else if ( genotype == 60 ) fitness = 1.0 - FITNESS_COST_INSENSITIVE_NATURAL;
                        else if ( genotype == 5 ) fitness = 1.0 - FITNESS_COST_DRIVE_GENE;
                        else if ( genotype == 53 ) fitness = (1.0 - FITNESS_COST_INSENSITIVE_NATURAL * MD_FITNESS_COST_DOMINANCE) * (1.0 - FITNESS_COST_DRIVE_GENE);
                        else if ( genotype == 21 ) fitness = (1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE * MD_FITNESS_COST_DOMINANCE) * (1.0 - FITNESS_COST_DRIVE_GENE);
                    }
                }
                else
                {
                    fitness = 1.0;
                    if ( genotype == 4 || genotype == 16 )
                    {
                        fitness = 1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE * MD_FITNESS_COST_DOMINANCE;
                    }
                    if ( genotype == 20 ) fitness = 1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE;
                    else if ( genotype == 5 ) fitness = 1.0 - FITNESS_COST_DRIVE_GENE;
                    else if ( genotype == 21 ) fitness = (1.0 - FITNESS_COST_INSENSITIVE_TRANSGENE * MD_FITNESS_COST_DOMINANCE) * (1.0 - FITNESS_COST_DRIVE_GENE);
                }
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                // Carrying any rescue allele in bits 12 while IS_RESCUE is set skips killing
                // entirely. The allele costs further down still apply.
                fitness = 1.0;
                if ( (genotype & 12) != 0 && IS_RESCUE != 0 )
                {
                    fitness = 1.0;
                }
                else
                {
                    killingLocus = 1;
                    int rescueOffset = 0;
                    if ( IS_RESCUE != 0 )
                    {
                        rescueOffset = 2;
                    }
                    // Killing loci start at bit pair 1, or at pair 2 when pair 1 holds the rescue
                    // allele.
                    shift = rescueOffset + 2;
                    // Runs NUMBER_OF_FEMALE_KILLING_LOCI times when that count is at least 1, and
                    // once otherwise, since the count is only checked after the first pass.
                    while ( true )
                    {
                        // Unless killing is embryo-wide, it applies only when bit pair 0 is empty.
                        // Each locus carrying any allele multiplies fitness by (1 - efficiency).
                        // Two carried loci at efficiency 0.9 give 0.01.
                        if ( FKR_IS_EMBRYO_KILLING != 0 || (genotype & 3) == 0 )
                        {
                            if ( (genotype >> shift & 3) != 0 )
                            {
                                fitness = (1.0 - FEMALE_KILLING_EFFICIENCY) * fitness;
                            }
                        }
                        int current = killingLocus;
                        killingLocus++;
                        shift += 2;
                        if ( current >= NUMBER_OF_FEMALE_KILLING_LOCI )
                        {
                            break;
                        }
                    }
                    // With an efficiency of 1.0, fitness reaches exactly 0.0 and the cost loop is
                    // skipped.
                    if ( fitness == 0.0 )
                    {
                        return fitness;
                    }
                }
                // Costs cover bit pairs 1 up to lociCount - 1: the killing loci, plus the rescue
                // locus when IS_RESCUE is set. If lociCount is 1 or less, no cost is applied.
                lociCount = NUMBER_OF_FEMALE_KILLING_LOCI + 1;
                if ( IS_RESCUE != 0 )
                {
                    lociCount++;
                }
                locus = 1;
                if ( 1 < lociCount )
                {
                    do
                    {
                        homozygousCost = KILLING_ALLELE_HOMOZYGOUS_FITNESS_COST;
                        dominance = KILLING_ALLELE_FITNESS_COST_DOMINANCE;
                        // Bit pair 1 uses the rescue allele's own cost and dominance when rescue
                        // is enabled.
                        if ( IS_RESCUE != 0 && locus == 1 )
                        {
                            homozygousCost = RESCUE_ALLELE_HOMOZYGOUS_FITNESS_COST;
                            dominance = RESCUE_ALLELE_FITNESS_COST_DOMINANCE;
                        }
                        // Reads the two bits of this locus. For genotype 12 at locus 1 this gives
                        // 3, the homozygous case; a value of 1 or 2 applies the dominance-scaled
                        // cost, so a cost of 0.2 with dominance 0.5 gives 0.9.
                        alleles = genotype >> (locus << 1) & 3;
                        if ( alleles != 0 )
                        {
                            if ( alleles == 3 )
                            {
                                fitness = (1.0 - homozygousCost) * fitness;
                            }
                            else
                            {
                                fitness = (1.0 - dominance * homozygousCost) * fitness;
                            }
                        }
                        locus++;
                    } while ( locus < lociCount );
                }
                break;
        }
        return fitness;
    }

    /// <summary>
    /// Sets the value at offset 24 to 15, which is below the 16 that cef and cae test for, so data
    /// is read in place at offset 4. It also zeroes the length at offset 20 and the first byte at
    /// offset 4, then calls bsd with s, start 0 and count uint.MaxValue.
    /// </summary>
    public static unsafe std.a* ceb(std.a* self, std.a* s)
    {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        bsd(self, s, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Produces the data start plus the length at offset 20. When the value at offset 24 is 16 or
    /// more, the start is the pointer stored at offset 4; below that, it is the address of offset 4
    /// itself. In the in-place case a length of 3 yields self + 4 + 3.
    /// </summary>
    public static unsafe std.a.iterator* cef(std.a* self, std.a.iterator* result)
    {
        int data;
        if ( 16u <= (uint)(*(int*)((nint)self + 24)) )
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (int)((nint)self + 4);
        }
        *(int*)result = *(int*)((nint)self + 20) + data;
        return result;
    }

    /// <summary>
    /// Advances the stored position by exactly one.
    /// </summary>
    public static unsafe std.a.iterator* ceg(std.a.iterator* self)
    {
        *(int*)self = *(int*)self + 1;
        return self;
    }

    /// <summary>
    /// True when the two stored positions differ; cer is its exact complement.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool ceh(std.a.const_iterator* self, std.a.const_iterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Same pattern as bki: stores the result of bgr at offset 4 and clears the int at offset 8,
    /// which cem later reads back.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ab* cel(std.ab* self)
    {
        *(int*)((nint)self + 4) = bgr(self);
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns the int at offset 8 reinterpreted as unsigned.
    /// </summary>
    public static unsafe uint cem(std.ab* self)
    {
        return (uint)(*(int*)((nint)self + 8));
    }

    /// <summary>
    /// Stores the result of bgu at offset 4 and clears the int at offset 8.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ac* cen(std.ac* self)
    {
        *(int*)((nint)self + 4) = bgu(self);
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Passes the count and value pointer straight to cfa.
    /// </summary>
    public static unsafe void cep(std.x* self, uint _Count, Receptacle* _Val)
    {
        cfa(self, _Count, _Val);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool cer(std.a.const_iterator* self, std.a.const_iterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.hg* cev(std.hg* self, std.cs* _Al)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.cs* cew(std.cs* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.hh* cey(std.hh* self, std.ct* _Al)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ct* cez(std.ct* self) => self;

    /// <summary>
    /// Divides the byte distance between offset 12 and offset 4 by 440, the per-element stride that
    /// cfe and cfr also use. A null value at offset 4 gives 0; a distance of 880 gives 2.
    /// </summary>
    public static unsafe uint cfb(std.q* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if ( first == 0u )
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((nint)self + 12) - (int)first) / 440;
        }
        return (uint)count;
    }

    /// <summary>
    /// Same as cfb but measured to offset 8, so it counts a different span of the same record.
    /// </summary>
    public static unsafe uint cfc(std.q* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if ( first == 0u )
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((nint)self + 8) - (int)first) / 440;
        }
        return (uint)count;
    }

    /// <summary>
    /// Hands the fill to cha with self reinterpreted as std.be*. It returns the address _Count *
    /// 440 bytes past _Ptr, so a _Count of 3 returns _Ptr + 1320.
    /// </summary>
    public static unsafe Building* cfe(std.q* self, Building* _Ptr, uint _Count, Building* _Val)
    {
        var tag = default(std._Nonscalar_ptr_iterator_tag);
        cha(_Ptr, _Count, _Val, (std.be*)self, tag);
        return (Building*)((int)(_Count * 440u) + (nint)_Ptr);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.hi* cfi(std.hi* self, std.cs* _Al) => self;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.cs* cew(std.cs* self, std.cs* other) => self;

    /// <summary>
    /// A null _Ptr is a no-op. Otherwise 4 bytes are copied from _Val, so _Val must be readable
    /// whenever _Ptr is set.
    /// </summary>
    public static unsafe void cfj(std.cw* self, std.az._Node** _Ptr, std.az._Node** _Val)
    {
        if ( _Ptr != null )
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.hj* cfl(std.hj* self, std.ct* _Al) => self;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ct* cez(std.ct* self, std.ct* other) => self;

    /// <summary>
    /// Same null-guarded 4-byte copy as cfj, for the other node type.
    /// </summary>
    public static unsafe void cfm(std.cx* self, std.ba._Node** _Ptr, std.ba._Node** _Val)
    {
        if ( _Ptr != null )
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Forwards the insertion position, count and value to bgx.
    /// </summary>
    public static unsafe void bdc(std.x* self, std.x.iterator _Where, uint _Count, Receptacle* _Val)
    {
        bgx(self, _Where, _Count, _Val);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.az* cfp(std.az* self, std.cs* _Al) => self;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ba* cfq(std.ba* self, std.ct* _Al) => self;

    /// <summary>
    /// Byte difference divided by 440. Integer division truncates toward zero, and the result is
    /// negative when self lies before _Right.
    /// </summary>
    public static unsafe int cfr(std.q.const_iterator* self, std.q.const_iterator* _Right) => (*(int*)self - *(int*)_Right) / 440;

    /// <summary>
    /// Copies the int at offset 4 into result; bcj below does the same with offset 8.
    /// </summary>
    public static unsafe std.ay.const_iterator* bci(std.ay* self, std.ay.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    public static unsafe std.ay.const_iterator* bcj(std.ay* self, std.ay.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    public static unsafe std.ab.const_iterator* ayu(std.ab* self, std.ab.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    public static unsafe std.ac.const_iterator* ayy(std.ac* self, std.ac.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// azd copies offset 4 and aze copies offset 8, mirroring bci and bcj for std.x.
    /// </summary>
    public static unsafe std.x.const_iterator* azd(std.x* self, std.x.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    public static unsafe std.x.const_iterator* aze(std.x* self, std.x.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    public static unsafe std.w.const_iterator* bdk(std.w* self, std.w.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Equal only when car returns 0. car compares _Left from position 0 over its own length at
    /// offset 20 with _Right's data and length. _Right's data start follows the same offset-24 rule
    /// as cef.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool cae(std.a* _Left, std.a* _Right)
    {
        int data;
        uint length = (uint)(*(int*)((nint)_Right + 20));
        if ( 16u <= (uint)(*(int*)((nint)_Right + 24)) )
        {
            data = *(int*)((nint)_Right + 4);
        }
        else
        {
            data = (int)((nint)_Right + 4);
        }
        return car(_Left, 0u, (uint)(*(int*)((nint)_Left + 20)), data, length) == 0;
    }

    /// <summary>
    /// Forwards to cgx with a default _Int_iterator_tag value.
    /// </summary>
    public static unsafe void cfu(std.ay* self, int _First, int _Last)
    {
        var tag = default(std._Int_iterator_tag);
        cgx(self, _First, _Last, tag);
    }

    /// <summary>
    /// Same forwarding to cha as cfe, without computing an end address.
    /// </summary>
    public static unsafe void cfz(Building* _First, uint _Count, Building* _Val, std.be* _Al)
    {
        var tag = default(std._Nonscalar_ptr_iterator_tag);
        cha(_First, _Count, _Val, _Al, tag);
    }
}

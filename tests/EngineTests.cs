/*
 * Exercises the simulation engine in Module directly. It loads a fixed set of egg parameters
 * through ConfigFile, then runs egg-cohort days, genotype fitness, food gain, pupation weights,
 * container habitat, cohort set-up, random deviates, native containers and strings, and
 * configuration loading, checking each against worked numbers. Every test reads or writes the same
 * static fields of Module, so test parallelization is turned off for the whole assembly. Native
 * structures are reached through unsafe pointers into memory obtained from Module.@new.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class EngineTests
{
    /// <summary>
    /// Egg parameters with round numbers, loaded through a configuration as the program does.
    /// </summary>
    public EngineTests()
    {
        // xUnit builds a new EngineTests for every test, so this configuration is loaded again
        // before each one; fields that tests set outside this list, such as EU_TYPE or MD_TYPE,
        // are not among these keys.
        var config = new ConfigFile();
        // Each entry is split at '=' into key and value, and no entry holds a second '='. With
        // these limits the expected counts below fall on straight lines between limits: a maximum
        // of 35 is halfway from 30 to 40, and 975 of 1000 is halfway from survival 1 to 0.95.
        foreach (var pair in new[] {
            "SIMULATION_MODE1=0", "SIMULATION_MODE2=0", "GENETIC_CONTROL_METHOD=0", "FITNESS_COST_STAGE=1", "Date=0",
            "IS_RESCUE=0", "FKR_IS_EMBRYO_KILLING=0", "MEDEA_CROSS_RESCUE=0",
            "NOMINAL_DAILY_SURVIVAL_EGGS=1", "EGG_DAILY_SURVIVAL_LOW_TEMPERATURE=0.5", "EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE=0.95",
            "EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT=0", "EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT=10",
            "EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT=30", "EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT=40",
            "EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT=20", "EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT=30",
            "EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE=0.9", "EGG_DAILY_SURVIVAL_DRY_CONTAINER_SUNEXPOSURE_LIMIT=0.5",
            "EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT=10",
            "EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT_LIMIT=20",
            "EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT=0.95",
            "EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT=0.8",
            "EGG_DAILY_SURVIVAL_DRY_CONTAINER_HIGH_SUNEXPOSURE=0.7", "MINIMUM_TEMPERATURE_FOR_EGGHATCH=20",
            "RATIO_OF_EGGS_HATCHING_WITHOUT_FLOODING=0.2", "DAILY_RATIO_OF_EMBRYONATED_EGGS_THAT_HATCH_IF_SUBMERGED=0.6",
            "PHYSIOLOGICAL_DEVELOPMENT_THRESHOLD_EMBRYONATION=0.5", "RO25_EMBRYONATION=1", "DHA_EMBRYONATION=0",
            "DHH_EMBRYONATION=0", "THALF_EMBRYONATION=14184" })
            config.add(pair.Split('=')[0], pair.Split('=')[1]);
        // Load_Parameters sets Module's static fields from the configuration, and every test reads
        // those fields.
        Module.Load_Parameters(config);
    }

    /// <summary>
    /// One day of a cohort: wet weather, a cool mean, a maximum of 35 and the container flooded.
    /// </summary>
    private static double Day(Eggs_Cohort* cohort, double mean = 15, double maximum = 35, double minimum = 15,
        double water = 2, double sun = 0, double deficit = 0, double dryMaximum = 25, double dryMinimum = 15)
    {
        // The dry maximum and minimum go first and the mean is passed in two places. The return
        // value is the count the tests treat as hatched that day, and the cohort is changed in
        // place through the pointer.
        return Module.Eggs_Daily_Calculation(cohort, dryMaximum, dryMinimum, mean, maximum, minimum, water, sun, deficit, mean);
    }

    [Fact]
    public void Egg_cohort_day_survives_develops_and_ages()
    {
        // Height 1 is below the default water level of 2.
        var cohort = new Eggs_Cohort { num = 1000, height = 1 };
        // A mean of 15 is under MINIMUM_TEMPERATURE_FOR_EGGHATCH of 20 and the cohort starts
        // undeveloped, so nothing hatches.
        Assert.Equal(0.0, Day(&cohort));
        // Only the maximum of 35 costs eggs, giving 0.975; the mean of 15 lies below the predation
        // range of 20 to 30.
        Assert.Equal(975, cohort.num, 9);
        Assert.Equal(1, cohort.age);
        Assert.True(cohort.physdev > 0);
    }

    [Fact]
    public void Egg_survival_follows_temperature_drying_and_predation()
    {
        var cohort = new Eggs_Cohort { num = 1000, height = 1 };
        // Beyond both limits survival stays at the end values, 0.95 above 40 and 0.5 at or below
        // 0, and the two multiply.
        Day(&cohort, maximum: 45, minimum: -5);
        Assert.Equal(1000 * 0.95 * 0.5, cohort.num, 9);
        cohort.num = 1000;
        // A mean of 25 is halfway through the predation range of 20 to 30, giving 0.95 between 1
        // and 0.9; a maximum of 25 costs nothing.
        Day(&cohort, mean: 25, maximum: 25);
        Assert.Equal(950, cohort.num, 9);
        // Dry: the dry temperatures replace the wet ones, and a deficit of 15 gives 0.875.
        cohort.num = 1000;
        Day(&cohort, water: 0, deficit: 15, dryMaximum: 35);
        Assert.Equal(1000 * 0.975 * 0.875, cohort.num, 9);
        cohort.num = 1000;
        // Sun exposure 1 is over the 0.5 limit, so the high-exposure dry survival of 0.7 applies
        // in place of the 0.95 a deficit of 0 would give; both maximums are 25, so no temperature
        // factor is added.
        Day(&cohort, water: 0, sun: 1, maximum: 25);
        Assert.Equal(700, cohort.num, 9);
    }

    [Fact]
    public void Egg_survival_falls_from_the_normal_lower_limit_to_the_low_limit_wet_and_dry()
    {
        // Each pair is a minimum temperature and the survival expected from it: 10 is the normal
        // lower limit (1.0), 0 the low limit (0.5), and 5, halfway between them, gives 0.75.
        foreach (var (minimum, survival) in new[] { (10.0, 1.0), (5.0, 0.75), (0.0, 0.5) })
        {
            var wet = new Eggs_Cohort { num = 1000, height = 1 };
            Day(&wet, maximum: 25, minimum: minimum);
            Assert.Equal(1000 * survival, wet.num, 9);
            var dry = new Eggs_Cohort { num = 1000, height = 1 };
            // A dry container reads dryMinimum, and with deficit 0 and sun 0 it also takes the
            // low-deficit dry factor of 0.95.
            Day(&dry, water: 0, maximum: 25, dryMinimum: minimum);
            Assert.Equal(1000 * 0.95 * survival, dry.num, 9);
        }
    }

    [Fact]
    public void Eggs_embryonate_then_hatch_by_flooding_and_temperature()
    {
        var cohort = new Eggs_Cohort { num = 1000, height = 1 };
        Day(&cohort, mean: 25, maximum: 25);
        // The expected physdev is 24 * 0.5 * 298.15 / 298, with RO25_EMBRYONATION 1 and both
        // enthalpies 0. That is about 12, well over the embryonation threshold of 0.5.
        Assert.Equal(24 * 0.5 * 298.15 / 298, cohort.physdev, 9);
        // Now developed, flooded and at 25 degrees, the cohort hatches. The returned count equals
        // the cohort's num afterwards, and embryonated stays 0.
        double hatched = Day(&cohort, mean: 25, maximum: 25);
        Assert.Equal(cohort.num, hatched, 9);
        Assert.Equal(0, cohort.embryonated);

        // Height 5 is above the water level of 2, and physdev 1 starts the eggs already developed.
        var high = new Eggs_Cohort { num = 1000, height = 5, physdev = 1 };
        // Survival is 0.95 from the mean of 25, then RATIO_OF_EGGS_HATCHING_WITHOUT_FLOODING of
        // 0.2 of the survivors hatch, and the cohort is marked embryonated.
        Assert.Equal(1000 * 0.95 * 0.2, Day(&high, mean: 25, maximum: 25), 9);
        Assert.Equal(1, high.embryonated);
        // The hatch without flooding is not repeated the next day.
        Assert.Equal(0.0, Day(&high, mean: 25, maximum: 25));
        high.height = 1;
        // Lowering the eggs to height 1 lets 0.6 of the remaining eggs hatch, the ratio for
        // submerged eggs.
        hatched = Day(&high, mean: 25, maximum: 25);
        Assert.Equal(high.num * 0.6, hatched, 9);
        // With water 0 an embryonated cohort hatches none.
        Assert.Equal(0.0, Day(&high, mean: 25, maximum: 25, water: 0));

        // At the default mean of 15, below the hatch minimum of 20, developed eggs become
        // embryonated but none hatch.
        var cold = new Eggs_Cohort { num = 1000, height = 1, physdev = 1 };
        Assert.Equal(0.0, Day(&cold));
        Assert.Equal(1, cold.embryonated);
    }

    [Fact]
    public void Egg_fitness_cost_applies_on_its_day_only_and_empty_cohorts_stay()
    {
        // Under method 1 with EU_TYPE 1, Fitness_Calculation(16) is 0 (asserted in
        // Genotype_fitness_by_method), so any day the cost applies empties this cohort.
        Module.FITNESS_COST_STAGE = 0;
        Module.FITNESS_COST_STAGE_SPECIFIC_AGE = 2;
        Module.GENETIC_CONTROL_METHOD = 1;
        Module.EU_TYPE = 1;
        var cohort = new Eggs_Cohort { num = 1000, height = 1, age = 2, genotype = 16 };
        // With Date still 0, the age-2 cohort loses only the 2.5% from the maximum of 35.
        Day(&cohort);
        Assert.Equal(975, cohort.num, 9);
        // From age 1 the first day adds no cost. The next day starts at age 2 with Date 1, and the
        // zero fitness removes every egg.
        Module.Date = 1;
        cohort.age = 1;
        Day(&cohort);
        Assert.Equal(975 * 0.975, cohort.num, 9);
        Day(&cohort);
        Assert.Equal(0.0, cohort.num);
        // An empty cohort returns 0 and is left as it is, so its age stays at the 3 reached after
        // the two earlier days.
        Assert.Equal(0.0, Day(&cohort));
        Assert.Equal(3, cohort.age);

        // Method 4 with one Medea element and maternal lethality 1 empties a cohort whose mother
        // has genotype 12.
        Module.GENETIC_CONTROL_METHOD = 4;
        Module.NUMBER_OF_MEDEA_ELEMENTS = 1;
        Module.MEDEA_MATERNAL_LETHALITY = 1;
        var orphan = new Eggs_Cohort { num = 1000, height = 1, age = 2, mother_genotype = 12 };
        Day(&orphan);
        Assert.Equal(0.0, orphan.num);
    }

    [Fact]
    public void Genotype_fitness_by_method()
    {
        Module.FITNESS_COST_CONSTRUCT_ALPHA = 0.1;
        Module.FITNESS_COST_CONSTRUCT_BETA = 0.2;
        Module.FITNESS_COST_CONSTRUCT_GAMMA = 0.3;
        Module.FITNESS_COST_CONSTRUCT_DELTA = 0.4;
        Module.FITNESS_COST_DOMINANCE = 0.5;
        // GENETIC_CONTROL_METHOD is 0 from the constructor's list, and genotype 60 then has
        // fitness 1.
        Assert.Equal(1.0, Module.Fitness_Calculation(60));
        Module.GENETIC_CONTROL_METHOD = 1;
        Module.EU_TYPE = 1;
        // 0.81 equals (1 − 0.1)² for alpha and 0.64 equals (1 − 0.2)² for beta; genotype 20 gives
        // the single factors 0.9 and 0.8.
        Assert.Equal(0.81 * 0.64, Module.Fitness_Calculation(60), 12);
        Assert.Equal(0.9 * 0.8, Module.Fitness_Calculation(20), 12);
        Assert.Equal(0.0, Module.Fitness_Calculation(16));
        Module.EU_TYPE = 2;
        // Under EU_TYPE 2 and 3 the second factor becomes 0.49 = (1 − 0.3)² and 0.36 = (1 − 0.4)².
        // The same genotype can be lethal under one type and viable under another, as 768 | 48
        // shows for types 3 and 4.
        Assert.Equal(0.81 * 0.49, Module.Fitness_Calculation(192 | 12), 12);
        Assert.Equal(0.0, Module.Fitness_Calculation(192));
        Assert.Equal(0.0, Module.Fitness_Calculation(12));
        Module.EU_TYPE = 3;
        Assert.Equal(0.81 * 0.36, Module.Fitness_Calculation(768 | 12), 12);
        Assert.Equal(0.0, Module.Fitness_Calculation(768 | 48));
        Module.EU_TYPE = 4;
        Assert.Equal(0.81 * 0.49, Module.Fitness_Calculation(768 | 48), 12);
        Assert.Equal(0.0, Module.Fitness_Calculation(768));
        Assert.Equal(0.0, Module.Fitness_Calculation(12));
    }

    [Fact]
    public void Meiotic_drive_fitness_by_genotype()
    {
        Module.GENETIC_CONTROL_METHOD = 3;
        Module.FITNESS_COST_INSENSITIVE_TRANSGENE = 0.1;
        Module.FITNESS_COST_INSENSITIVE_NATURAL = 0.2;
        Module.FITNESS_COST_DRIVE_GENE = 0.3;
        Module.MD_FITNESS_COST_DOMINANCE = 0.5;
        Module.MD_TYPE = 1;
        // The expected values are full or halved costs: 0.9 = 1 − 0.1, 0.95 = 1 − 0.5 × 0.1, and
        // 0.7 = 1 − 0.3 for the drive gene.
        Assert.Equal(0.9, Module.Fitness_Calculation(20), 12);
        Assert.Equal(0.95, Module.Fitness_Calculation(4), 12);
        Assert.Equal(0.95 * 0.7, Module.Fitness_Calculation(21), 12);
        Assert.Equal(1.0, Module.Fitness_Calculation(60));
        Module.MD_TYPE = 2;
        // MD_TYPE 2 brings in the natural insensitive cost, so genotype 60 gives 0.8 = 1 − 0.2
        // rather than 1.
        Assert.Equal(0.8, Module.Fitness_Calculation(60), 12);
        Assert.Equal(0.9 * 0.7, Module.Fitness_Calculation(53), 12);
        Assert.Equal(0.9 * 0.95, Module.Fitness_Calculation(28), 12);
    }

    [Fact]
    public void Medea_fitness_costs_kills_and_rescues()
    {
        Module.NUMBER_OF_MEDEA_ELEMENTS = 2;
        Module.MEDEA_MATERNAL_LETHALITY = 0.9;
        Module.MEDEA_FITNESS_COST = 0.2;
        Module.MEDEA_FITNESS_COST_DOMINANCE = 0.5;
        Module.MEDEA_CROSS_RESCUE = 0;
        // The factors are 0.8 = 1 − 0.2, 0.9 = 1 − 0.5 × 0.2, and 0.1 = 1 − 0.9 from maternal
        // lethality 0.9.
        Assert.Equal(0.8 * 0.9, Module.Fitness_Calculation_Medea(12 | 16, 0), 12);
        Assert.Equal(0.1 * 0.1, Module.Fitness_Calculation_Medea(1, 4 | 16), 12);
        Assert.Equal(0.1 * 0.9, Module.Fitness_Calculation_Medea(16, 4 | 16), 12);
        // With cross rescue on, the same pair that gave 0.1 × 0.9 keeps 0.9.
        Module.MEDEA_CROSS_RESCUE = 1;
        Assert.Equal(0.9, Module.Fitness_Calculation_Medea(16, 4 | 16), 12);
        Assert.Equal(0.1, Module.Fitness_Calculation_Medea(0, 4), 12);
    }

    [Fact]
    public void Female_killing_fitness_with_and_without_rescue()
    {
        Module.GENETIC_CONTROL_METHOD = 6;
        Module.NUMBER_OF_FEMALE_KILLING_LOCI = 1;
        Module.FEMALE_KILLING_EFFICIENCY = 0.5;
        Module.KILLING_ALLELE_HOMOZYGOUS_FITNESS_COST = 0.2;
        Module.KILLING_ALLELE_FITNESS_COST_DOMINANCE = 0.5;
        Module.RESCUE_ALLELE_HOMOZYGOUS_FITNESS_COST = 0.4;
        Module.RESCUE_ALLELE_FITNESS_COST_DOMINANCE = 0.25;
        // 0.5 comes from FEMALE_KILLING_EFFICIENCY, and 0.9 = 1 − 0.5 × 0.2 from the killing cost
        // and its dominance.
        Assert.Equal(0.5 * 0.9, Module.Fitness_Calculation(4), 12);
        Assert.Equal(0.8, Module.Fitness_Calculation(1 | 12), 12);
        // FKR_IS_EMBRYO_KILLING 1 adds the 0.5 kill to a genotype that kept 0.8 without it.
        Module.FKR_IS_EMBRYO_KILLING = 1;
        Assert.Equal(0.5 * 0.8, Module.Fitness_Calculation(1 | 12), 12);
        // Full efficiency makes genotype 4 lethal. With IS_RESCUE 1, adding 16 restores 0.9 × 0.9,
        // and the second 0.9 also equals 1 − 0.25 × 0.4 from the rescue cost and dominance; 16
        // alone is still 0.
        Module.FEMALE_KILLING_EFFICIENCY = 1;
        Assert.Equal(0.0, Module.Fitness_Calculation(4));
        Module.IS_RESCUE = 1;
        Assert.Equal(0.9 * 0.9, Module.Fitness_Calculation(4 | 16), 12);
        Assert.Equal(0.0, Module.Fitness_Calculation(16));
    }

    [Fact]
    public void Food_gain_every_third_day_of_each_block()
    {
        // With the same 5 and 100, day 0 returns 110, days 3, 31 and 307 return 15, and days 1, 33
        // and 305 return 0.
        Assert.Equal(110.0, Module.FoodGain_Calculation(0, 5, 100));
        Assert.Equal(15.0, Module.FoodGain_Calculation(3, 5, 100));
        Assert.Equal(0.0, Module.FoodGain_Calculation(1, 5, 100));
        Assert.Equal(15.0, Module.FoodGain_Calculation(31, 5, 100));
        Assert.Equal(0.0, Module.FoodGain_Calculation(33, 5, 100));
        Assert.Equal(15.0, Module.FoodGain_Calculation(307, 5, 100));
        Assert.Equal(0.0, Module.FoodGain_Calculation(305, 5, 100));
    }

    [Fact]
    public void Larval_pupation_weights_in_both_modes_and_sexes()
    {
        Module.SKEETER_BUSTER_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION = 0.1;
        Module.SKEETER_BUSTER_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL = 1.6;
        Module.SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T = 0.5;
        Module.SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50 = 0.9;
        Module.SKEETER_BUSTER_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN = 0.8;
        Module.SKEETER_BUSTER_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T = 0;
        Module.SIMULATION_MODE1 = true;
        var female = new Larvae_Cohort { num = 5 };
        // In SIMULATION_MODE1 the female's Wpupper is the T_50 intercept 0.9, and pu50 is (0.08 −
        // 0.9 × 1.6) / −0.8, where 0.08 = 0.1 × 0.8.
        Module.PupationWeight_Calculation(&female, 3);
        Assert.Equal(0.9, female.Wpupper, 12);
        Assert.Equal((0.08 - 0.9 * 1.6) / -0.8, female.pu50, 12);
        Module.SKEETER_BUSTER_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION = 0.2;
        Module.SKEETER_BUSTER_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL = 1;
        var male = new Larvae_Cohort { num = 5, sex = true, Wsum = 1 };
        // A male with Wsum 1 gets the male absolute minimum of 0.2 as Wpupper.
        Module.PupationWeight_Calculation(&male, 3);
        Assert.Equal(0.2, male.Wpupper, 12);

        Module.SIMULATION_MODE1 = false;
        Module.CIMSIM_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION = 0.1;
        Module.CIMSIM_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL = 1;
        Module.CIMSIM_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T = 0.3;
        Module.CIMSIM_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T = 0.1;
        Module.CIMSIM_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN = 0;
        female.Wsum = 2;
        // In the other mode, with Wsum 2, the female's Wpupper is 2 × (0.5 − 0.1) / −1 + 0.5,
        // which is −0.3.
        Module.PupationWeight_Calculation(&female, 2);
        Assert.Equal(2 * (0.5 - 0.1) / -1 + 0.5, female.Wpupper, 12);
        Module.CIMSIM_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T = 0.7;
        Module.CIMSIM_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL = 1;
        Module.CIMSIM_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION = 0;
        Module.CIMSIM_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN = 0;
        Module.PupationWeight_Calculation(&male, 2);
        Assert.Equal(0.0, male.Wpupper, 12);
        // A cohort with num 0 returns 0 and keeps its Wpupper of 7.
        var empty = new Larvae_Cohort { Wpupper = 7 };
        Assert.Equal(0.0, Module.PupationWeight_Calculation(&empty, 2));
        Assert.Equal(7.0, empty.Wpupper);
    }

    [Fact]
    public void Container_habitat_and_predators_floor_and_ceiling()
    {
        var container = new Receptacle { CFU = 10, predator = 10 };
        // Mdepth, Mmortality and CFU are changed on the container in place. CFU ends as 10 less
        // the mortality 0.925636 and 1, plus 2.
        Module.Habitat_Calculation(&container, 1, 2, 0, 0, 20, 1, 0, 1000, 1, 100);
        Assert.Equal(7.685039 * 0 + 0.266995 + 4 * 0.007053 + 15.033426, container.Mdepth, 9);
        Assert.Equal(0.925636, container.Mmortality, 9);
        Assert.Equal(10 - 0.925636 - 1 + 2, container.CFU, 9);
        // Changing the 1000 argument to 1 brings CFU to 2, and a last argument of 1.5 holds CFU at
        // 1.5.
        Module.Habitat_Calculation(&container, 1, 2, 0, 0, 20, 1, 0, 1, 1, 100);
        Assert.Equal(2, container.CFU, 9);
        Module.Habitat_Calculation(&container, 1, 2, 0, 0, 20, 1, 0, 1000, 1, 1.5);
        Assert.Equal(1.5, container.CFU, 9);
        // With 1, 2 and 0.5 the predators go from 10 to 8; a first argument of −4 sets exactly −4.
        Module.Predator_Calculation(&container, 1, 2, 0.5);
        Assert.Equal(8, container.predator, 9);
        Module.Predator_Calculation(&container, -4, 0, 2);
        Assert.Equal(-4, container.predator, 9);
    }

    [Fact]
    public void Cohort_set_up()
    {
        var male = new Male_Adult_Cohort();
        // The full Init puts each argument in its field; the call without arguments resets num,
        // Mature and wolbachia to 0 and false.
        Module.Male_Adult_Cohort_Init(&male, 10, 0.5, 3, 1, 0.2, 4, 6, true, 7);
        Assert.Equal((10.0, 0.5, 3, 1, 4, true, 7), (male.num, male.avgWt, male.genotype, male.wolbachia, male.age, male.Mature, male.Release_Date));
        Module.Male_Adult_Cohort_Init(&male);
        Assert.Equal((0.0, false, 0), (male.num, male.Mature, male.wolbachia));
        var pupae = new Pupae_Cohort { physdev = 3, t = 2 };
        // Init clears the earlier physdev 3 and t 2; the default call gives sex true and num 0.
        Module.Pupae_Cohort_Init(&pupae, false, 20, 0.4, 5, 1, 9);
        Assert.Equal((false, 20.0, 0.0, 0.0, 9.0, 5), (pupae.sex, pupae.num, pupae.physdev, pupae.t, pupae.age_since_hatch, pupae.genotype));
        Module.Pupae_Cohort_Init(&pupae);
        Assert.Equal((true, 0.0), (pupae.sex, pupae.num));
        // cjy stores its two doubles in order in _Val, and ckj moves _Holder from the second
        // argument to the first, leaving 0 behind.
        var pair = new std.hr();
        double first = 1, second = 2;
        Module.cjy(&pair, &first, &second);
        Assert.Equal((1.0, 2.0), (pair._Val[0], pair._Val[1]));
        var from = new std._Timevec { _Holder = 5 };
        var to = new std._Timevec();
        Module.ckj(&to, &from);
        Assert.Equal((5, 0), (to._Holder, from._Holder));
    }

    [Fact]
    public void Deviates_draw_around_their_parameters()
    {
        // p of 1 returns n and p of 0 returns 0; n of 7.9 returns 7, so n is cut to a whole
        // number.
        Assert.Equal(10.0, Module.Binomial_Deviate(10, 1));
        Assert.Equal(0.0, Module.Binomial_Deviate(10, 0));
        Assert.Equal(7.0, Module.Binomial_Deviate(7.9, 1));
        // 2000 draws with n 100 and p 0.3 must average near 30 and take more than five distinct
        // values.
        var draws = Enumerable.Range(0, 2000).Select(i => Module.Binomial_Deviate(100, 0.3)).ToArray();
        Assert.InRange(draws.Average(), 28.0, 32.0);
        Assert.True(draws.Distinct().Count() > 5);
        // Sigma 0 returns the mean exactly; with sigma 2 the root mean square about 4 must land
        // near 2.
        Assert.Equal(4.0, Module.Normal_Deviate(4, 0));
        var normal = Enumerable.Range(0, 2000).Select(i => Module.Normal_Deviate(4, 2)).ToArray();
        Assert.InRange(normal.Average(), 3.8, 4.2);
        Assert.InRange(Math.Sqrt(normal.Select(v => (v - 4) * (v - 4)).Average()), 1.8, 2.2);
    }

    [Fact]
    public void Multinomial_deviate_draws_whole_counts_that_add_up_to_n()
    {
        var p = new[] { 0.25, 0.25, 0.5 };
        var ix = new double[3];
        // ix is rewritten on every draw, and each set must be whole numbers that sum to 10.
        for (int draw = 0; draw < 200; draw++)
        {
            Module.Multinomial_Deviate(10, p, 3, ix);
            Assert.Equal(10.0, ix.Sum());
            Assert.All(ix, count => Assert.Equal(Math.Floor(count), count));
        }
        // With 100000 trials each share must lie within 0.01 of its probability.
        Module.Multinomial_Deviate(100000, p, 3, ix);
        for (int i = 0; i < 3; i++)
            Assert.InRange(ix[i] / 100000, p[i] - 0.01, p[i] + 0.01);
    }

    [Fact]
    public void Vector_of_doubles_bought_filled_sized_and_freed()
    {
        // cfu fills the memory with 3 values of 7, after which bck and bch both report 3 and the
        // first element read through bci is 7.
        var vector = (std.ay*)Module.@new(16);
        Module.cfu(vector, 3, 7);
        Assert.Equal((3u, 3u), (Module.bck(vector), Module.bch(vector)));
        std.ay.iterator it;
        Assert.Equal(7.0, *(double*)Module.bci(vector, &it)->_Ptr);
        // After bcn, bck reports 0; bcm with the count 536870912 throws InvalidOperationException.
        Module.bcn(vector);
        Assert.Equal(0u, Module.bck(vector));
        Assert.Throws<InvalidOperationException>(() => Module.bcm(vector, 536870912u));
    }

    [Fact]
    public void Vector_of_receptacles_copies_grows_and_destroys()
    {
        // The template gets CFU 3 and has its three lists set up in place before one egg cohort of
        // 40 is appended.
        var template = (Receptacle*)Module.@new(312);
        *template = new Receptacle { CFU = 3 };
        Module.axx(&template->Eggs);
        Module.ayd(&template->Larvae);
        Module.ayj(&template->Pupae);
        var eggs = new Eggs_Cohort { num = 40 };
        Module.ListAppend(&template->Eggs, &eggs, 48);
        var vector = (std.x*)Module.@new(16);
        // cep fills the vector with two copies of the template, and bdc inserts one more at the
        // end, giving 3 elements and a capacity of at least 3.
        Module.cep(vector, 2, template);
        std.x.iterator end;
        Module.bdc(vector, *Module.aze(vector, &end), 1, template);
        Assert.Equal(3u, Module.azf(vector));
        Assert.True(Module.bdb(vector) >= 3u);
        std.x.iterator it;
        // Each copy must have an Eggs list separate from the template's, since their c differs,
        // holding one cohort of 40.
        for (Module.azd(vector, &it); it._Ptr != Module.aze(vector, &end)->_Ptr; Module.bae(&it))
        {
            Receptacle* copy = Module.bac(&it);
            Assert.Equal(3.0, copy->CFU);
            Assert.NotEqual(template->Eggs.c, copy->Eggs.c);
            std.y.iterator head, first;
            Module.aya(&copy->Eggs, &head);
            // The first node is read from the word at the start of the head node.
            first._Ptr = *(int*)head._Ptr;
            Assert.Equal((1u, 40.0), (Module.ayb(&copy->Eggs), Module.bai(&first)->num));
        }
        // After azc empties the vector, the template's own cohort still reads 40.
        Module.azc(vector);
        Assert.Equal(0u, Module.azf(vector));
        Assert.Equal(40.0, ((Eggs_Cohort*)(*(int*)template->Eggs.c + 8))->num);
        Module.bln(template, template + 1, null, default);
    }

    [Fact]
    public void List_made_swapped_tested_and_destroyed()
    {
        // Both lists are set up with azj. After 5 is appended to other, bdl reports list as empty;
        // once bdo swaps the two, list holds the value and other is empty.
        var list = (std.w*)Module.@new(12);
        var other = (std.w*)Module.@new(12);
        Module.azj(list);
        Module.azj(other);
        int value = 5;
        Module.ListAppend(other, &value, 4);
        Assert.True(Module.bdl(list));
        Module.bdo(list, other);
        Assert.False(Module.bdl(list));
        Assert.True(Module.bdl(other));
        std.w.iterator head, first;
        // The first node is the one the head node points to, and baa reads its 5.
        Module.bdk(list, &head);
        Module.bed(&first, (std.bq._Node*)*(int*)head._Ptr);
        Assert.Equal(5, *Module.baa(&first));
        // After azk on both lists, the word at offset 4 of list reads 0.
        Module.azk(list);
        Module.azk(other);
        Assert.Equal(0, *(int*)((byte*)list + 4));
    }

    [Fact]
    public void String_assigned_compared_and_walked()
    {
        // Each word is assigned from a zero-ended ASCII buffer with axu and copied with ceb, and
        // cae must find the two equal.
        var text = (std.a*)Module.@new(28);
        var copy = (std.a*)Module.@new(28);
        foreach (var word in new[] { "house", "a container of twenty", "" })
        {
            fixed (byte* chars = System.Text.Encoding.ASCII.GetBytes(word + "\0"))
                Module.axu(text, (sbyte*)chars);
            Module.ceb(copy, text);
            Assert.True(Module.cae(copy, text));
            std.a.iterator it, end;
            // Words under 16 characters are walked from offset 4 inside the object, longer ones
            // from the pointer stored there. The loop counts ceg steps while ceh returns true, and
            // the count must equal the length, 0 for the empty word.
            it._Ptr = word.Length < 16 ? (int)text + 4 : *(int*)((byte*)text + 4);
            Module.cef(text, &end);
            int steps = 0;
            for (; Module.ceh((std.a.const_iterator*)&it, (std.a.const_iterator*)&end); Module.ceg(&it))
                steps++;
            Assert.Equal(word.Length, steps);
        }
        // "housf" differs from the last text assigned, the empty word, so cae is false.
        fixed (byte* chars = System.Text.Encoding.ASCII.GetBytes("housf\0"))
            Module.axu(copy, (sbyte*)chars);
        Assert.False(Module.cae(copy, text));
        // car compares a range of copy with characters from copy's own buffer. Five characters
        // against the first four is greater, four against five is less, and "ousf" from offset 1
        // against "hous" is greater because 'o' follows 'h'.
        Assert.True(Module.car(copy, 0, 5, (int)copy + 4, 4) > 0);
        Assert.True(Module.car(copy, 0, 4, (int)copy + 4, 5) < 0);
        Assert.True(Module.car(copy, 1, 4, (int)copy + 4, 4) > 0);
    }

    [Fact]
    public void Configuration_loads_parameters_and_names_a_missing_file()
    {
        // The file holds a comment line, a value followed by a comment, and a line without '='
        // that loading must pass over.
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "# eggs", "NOMINAL_DAILY_SURVIVAL_EGGS = 0.25 # comment", "SIMULATION_MODE2 = 1", "MD_TYPE = 2", "no separator" });
        // R is not in the file and must keep the 2 set here.
        Module.R = 2;
        Module.Load_Parameters(new ConfigFile(file));
        Assert.Equal((0.25, true, 2, 2.0), (Module.NOMINAL_DAILY_SURVIVAL_EGGS, Module.SIMULATION_MODE2, Module.MD_TYPE, Module.R));
        // Opening an absent file throws file_not_found with the path in filename.
        var missing = Assert.Throws<ConfigFile.file_not_found>(() => new ConfigFile(file + ".none"));
        Assert.Equal(file + ".none", missing.filename);
        File.Delete(file);
    }
}

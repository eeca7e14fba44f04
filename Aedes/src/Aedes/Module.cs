/*
 * Pointer-based helpers for an Aedes aegypti simulation. They compute pupation weight thresholds
 * for larval cohorts, set up male adult and pupae cohort structs in place, update a container's
 * depth, food (CFU) and predator values, and fill or hand over fields of small std structs. Each
 * method writes through a caller-supplied pointer and keeps no state of its own. The only shared
 * input is SIMULATION_MODE1, which picks between the CIMSIM and IR parameter sets and formulas.
 * Most init-style methods return the same pointer they received, so calls can be chained.
 */
using System.Runtime.InteropServices;
using System.Timers;

internal static unsafe partial class Module
{
    public static void Larvicide()
    {
    }

    /// <summary>
    /// Results are written into cohort (Wpupper in both modes, pu25..pu100 only in IR mode); the
    /// return value is 0 on every path.
    /// </summary>
    public static double PupationWeight_Calculation(Larvae_Cohort* cohort, double t_since_hatched)
    {

        // An empty cohort returns before any field is written, so its earlier Wpupper and pu
        // fields are left as they were.
        if (cohort->num == 0)
            return 0;

        double slopeTerm, physdevDifference, offset, offset25, offset50, offset75;
        double minimumWeight = 0, maximalPhysdev = 0, intercept = 0, slope = 0, physdevForWmin = 0;
        // In CIMSIM mode the quantile intercepts stay 0, so Wupper25..Wupper100 reduce to
        // slopeTerm and their results are never stored.
        double intercept25 = 0, intercept50 = 0, intercept75 = 0, intercept100 = 0;

        double physdevSlope, physdevSlope25, physdevSlope50, physdevSlope75, physdevSlope100, Wupper25, Wupper50, Wupper75, Wupper100, Wupper;
        // A false sex selects the female constants and true selects the male ones.
        if (cohort->sex == false)
        {
            if (SIMULATION_MODE1 == false) //CIMSIM
            {
                minimumWeight = CIMSIM_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                maximalPhysdev = CIMSIM_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                intercept = CIMSIM_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;    //Wupper
                slope = CIMSIM_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                physdevForWmin = CIMSIM_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
            // The two branches cover both modes and exactly one runs.
            if (SIMULATION_MODE1 == true)   //IR
            {
                minimumWeight = SKEETER_BUSTER_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                maximalPhysdev = SKEETER_BUSTER_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                intercept = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                intercept25 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
                intercept50 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
                intercept75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
                intercept100 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
        
                slope = SKEETER_BUSTER_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                physdevForWmin = SKEETER_BUSTER_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
        }
        else
        {
            if (SIMULATION_MODE1 == false)   //CIMSIM
            {
                minimumWeight = CIMSIM_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                maximalPhysdev = CIMSIM_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                intercept = CIMSIM_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;    //Wupper
                slope = CIMSIM_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                physdevForWmin = CIMSIM_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
            if (SIMULATION_MODE1 == true)     //IR
            {
                minimumWeight = SKEETER_BUSTER_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                maximalPhysdev = SKEETER_BUSTER_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                intercept = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                intercept25 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
                intercept50 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
                intercept75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
                intercept100 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
            
                slope = SKEETER_BUSTER_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                physdevForWmin = SKEETER_BUSTER_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
        }


        // One time term is shared by all five upper-weight lines, which differ only by their
        // intercepts.
        slopeTerm = slope * t_since_hatched;

        //This is for generalized quantiles of pupation
        Wupper = slopeTerm + intercept;
        Wupper25 = slopeTerm + intercept25;
        Wupper50 = slopeTerm + intercept50;
        Wupper75 = slopeTerm + intercept75;
        Wupper100 = slopeTerm + intercept100;

        // Shared divisor for every slope and offset below; if physdevForWmin equals
        // maximalPhysdev it is zero and all results become infinite or NaN.
        physdevDifference = physdevForWmin - maximalPhysdev;
        // This divisor is negative whenever physdevForWmin is below maximalPhysdev, which makes
        // the slope negative when Wupper exceeds minimumWeight.
        physdevSlope = (Wupper - minimumWeight) / physdevDifference;

        physdevSlope25 = (Wupper25 - minimumWeight) / physdevDifference;
        physdevSlope50 = (Wupper50 - minimumWeight) / physdevDifference;
        physdevSlope75 = (Wupper75 - minimumWeight) / physdevDifference;
        physdevSlope100 = (Wupper100 - minimumWeight) / physdevDifference;

        // CIMSIM result: the threshold scales with Wsum by physdevSlope and is offset by Wupper,
        // unlike the IR formula below.
        if (SIMULATION_MODE1 == false)
        {
            // Example using the figures below: with physdevSlope -0.5 and Wupper 0.5, a Wsum of
            // 0.4 gives 0.4 * -0.5 + 0.5 = 0.3.
            cohort->Wpupper = cohort->Wsum * physdevSlope + Wupper;
        }

        double minimumTerm;
        // IR mode overwrites Wpupper and fills pu25..pu100 from a line through (physdevForWmin,
        // minimumWeight) and (maximalPhysdev, W).
        if (SIMULATION_MODE1 == true)
        {
            minimumTerm = physdevForWmin * minimumWeight;
            // Worked example: with physdevForWmin 0.8, minimumWeight 0.1, Wupper 0.5,
            // maximalPhysdev 1.6, physdevDifference is -0.8, so offset = (0.08 - 0.8) / -0.8 = 0.9.
            offset = (minimumTerm - Wupper * maximalPhysdev) / physdevDifference;
            // By the algebra, this line gives Wupper when Wsum equals physdevForWmin and
            // minimumWeight when Wsum equals maximalPhysdev. With the example's offset 0.9 and
            // slope -0.5: Wsum 0.8 gives 0.5, and Wsum 1.6 gives 0.1.
            cohort->Wpupper = offset + physdevSlope * cohort->Wsum;
            offset25 = (minimumTerm - Wupper25 * maximalPhysdev) / physdevDifference;
            cohort->pu25 = offset25 + physdevSlope25 * cohort->Wsum;
            offset50 = (minimumTerm - Wupper50 * maximalPhysdev) / physdevDifference;
            cohort->pu50 = offset50 + physdevSlope50 * cohort->Wsum;
            offset75 = (minimumTerm - Wupper75 * maximalPhysdev) / physdevDifference;
            cohort->pu75 = offset75 + physdevSlope75 * cohort->Wsum;
            // The pu100 line is the same formula with its offset written inline.
            cohort->pu100 = (minimumTerm - Wupper100 * maximalPhysdev) / physdevDifference + physdevSlope100 * cohort->Wsum;
        }

        return 0;
    }

    /// <summary>
    /// Copies the two values pointed to into _Val[0] and _Val[1], then returns n.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.hr* cjy(std.hr* n, double* _Val1, double* _Val2)
    {
        n->_Val[0] = *_Val1;
        n->_Val[1] = *_Val2;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static Male_Adult_Cohort* Male_Adult_Cohort_Init(Male_Adult_Cohort* cohort)
    {
        cohort->num = 0;
        cohort->age = 0;
        cohort->physdev = 0;
        cohort->Mature = false;
        cohort->avgWt = 0;
        cohort->wolbachia = 0;
        return cohort;
    }

    //**********************************************************

    [System.Runtime.CompilerServices.SpecialName]

    public static Male_Adult_Cohort* Male_Adult_Cohort_Init(Male_Adult_Cohort* cohort, double num,
        double avgWt,
        int genotype,
        int wolbachia,
        double physdev,
        int age,
        double age_since_hatch,
        [MarshalAs(UnmanagedType.U1)] bool Mature,
        int Release_Date)
    {
        cohort->num = num;
        cohort->age = age;
        cohort->age_since_hatch = age_since_hatch;
        cohort->physdev = physdev;
        cohort->Mature = Mature;
        cohort->avgWt = avgWt;
        cohort->genotype = genotype;
        cohort->wolbachia = wolbachia;

        cohort->Release_Date = Release_Date;
        return cohort;
    }


    [System.Runtime.CompilerServices.SpecialName]
    public static Pupae_Cohort* Pupae_Cohort_Init(Pupae_Cohort* cohort)
    {
        cohort->num = 0;
        cohort->altered_dd = 0;
        cohort->t = 0;
        cohort->age_since_hatch = 0;
        cohort->avgWeight = 0;
        cohort->physdev = 0;
        cohort->dead = false;

        cohort->sex = true;
        cohort->wolbachia = 0;
        return cohort;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static Pupae_Cohort* Pupae_Cohort_Init(Pupae_Cohort* cohort, [MarshalAs(UnmanagedType.U1)] bool sex, double num, double avgWeight, int genotype, int wolbachia, double age_since_hatch)
    {
        cohort->num = num;
        cohort->altered_dd = 0;
        cohort->t = 0;
        cohort->age_since_hatch = age_since_hatch;
        cohort->avgWeight = avgWeight;
        cohort->physdev = 0;
        cohort->dead = false;

        cohort->sex = sex;
        cohort->genotype = genotype;
        cohort->wolbachia = wolbachia;
        return cohort;
    }


    /// <summary>
    /// Writes four container outputs from the climate and damage inputs (Mdepth, Maxdepth, z and
    /// Mmortality), then updates CFU in place. CFU is first lowered and floored at 0, then raised
    /// and capped at maximumCFU.
    /// </summary>
    public static void Habitat_Calculation(Receptacle* container, double MinD, double MaxD, double MeanD, double DD, double temp, double Volume, double d, double Area, double time, double maximumCFU)
    {
        double larvalSurvival;

        //Creates an Aedes aegypti habitat based upon damage and climate info
        //Mean Depth
        double MaxDSquared = MaxD * MaxD;
        // Mean depth is quadratic in MeanD and uses MaxD squared.
        container->Mdepth = MeanD * MeanD * 7.685039 + MinD * 0.266995 + MaxDSquared * 0.007053 + 15.033426;

        //Max Depth
        double maxDepth = 5.019385 - MeanD * 1.363636 + MaxDSquared * 0.000982 + MinD * 0.807682;
        // Maxdepth and Mdepth must both be set before z, which averages them.
        container->Maxdepth = maxDepth;

        //Avg Depth
        container->z = (maxDepth + container->Mdepth) * 0.5;

        //Larval Survival
        larvalSurvival = MeanD * 0.275191 + 0.925636 - DD * 0.009041;
        // Mmortality receives the survival value computed above, and the same value drives the CFU
        // loss below.
        container->Mmortality = larvalSurvival;

        //Larval Death: CFU/Day
        double reducedCFU = container->CFU - (1 - d) * larvalSurvival - time * 1000 / Area;
        // CFU is lowered by (1 - d) * larvalSurvival and by time * 1000 / Area, then floored at 0;
        // a zero Area gives an infinite loss.
        container->CFU = reducedCFU;
        // Example: CFU 50, d 0.5, survival 0.9, time 2 and Area 100 give 50 - 0.45 - 20 = 29.55,
        // so no floor is applied.
        if (reducedCFU < 0)
        {
            container->CFU = 0;
        }

        //Larval Food
        double increasedCFU = temp * Volume * 0.1 + container->CFU;
        // Food is added after the floor, so the result is at least temp * Volume * 0.1 when
        // that term is not negative; maximumCFU then acts as a ceiling.
        container->CFU = increasedCFU;
        // Continuing the example, temp 25 and Volume 2 add 5, giving 34.55, which is then capped
        // if it exceeds maximumCFU.
        if (increasedCFU > maximumCFU)
        {
            container->CFU = maximumCFU;
        }
    }

    /// <summary>
    /// Decays the predator level, floors it at 0, then adds the new inputs. Example: predator 10,
    /// mortality 0.2, Larvivore 1 and Treefall 0.5 give 8 + 1.5 = 9.5.
    /// </summary>
    public static void Predator_Calculation(Receptacle* container, double Larvivore, double Treefall, double mortality)
    {
        double decayedPredator = (1 - mortality) * container->predator;
        container->predator = decayedPredator;
        // The floor only triggers for a mortality above 1 or a predator level that was already
        // negative. Because it comes first, the added inputs can still leave the result negative
        // if they are negative.
        if (decayedPredator < 0)
        {
            container->predator = 0;
        }
        container->predator = container->predator + Larvivore + Treefall;
    }

    //**********************************************************

    [System.Runtime.CompilerServices.SpecialName]
    public static std.y* axx(std.y* n)
    {
        // Stores the result of bbl(n) in c and zeroes r, then returns n.
        n->c = bbl(n);
        n->r = 0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.z* ayd(std.z* n)
    {
        // Same pattern as axx, with bbs supplying c.
        n->c = bbs(n);
        n->r = 0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.aa* ayj(std.aa* n)
    {
        // Same pattern as axx, with bcb supplying c.
        n->c = bcb(n);
        n->r = 0;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.hr* cjy(std.hr* n)
    {
        // Zeroes both _Val elements, unlike the overload that copies two values in.
        n->_Val[0] = 0.0;
        n->_Val[1] = 0.0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.ar* bbv(std.ar* n)
    {
        // Returns n without writing to it.
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.au* bce(std.au* n)
    {
        // Returns n without writing to it.
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.iz* cki(std.iz* n, std.iz* _Right)
    {
        // Returns n; _Right is not read.
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std._Timevec* ckj(std._Timevec* n, std._Timevec* _Right)
    {
        // Hands _Holder from _Right to n and clears _Right's, so afterwards only n holds it. If n
        // and _Right are the same pointer, the clear runs last and leaves _Holder at 0.
        n->_Holder = _Right->_Holder;
        _Right->_Holder = 0;
        return n;
    }
    public static std._Timevec* ckk(std._Timevec* n, std._Timevec* _Right)
    {
        // Same transfer as ckj, including the same-pointer case, but without the SpecialName
        // attribute.
        n->_Holder = _Right->_Holder;
        _Right->_Holder = 0;
        return n;
    }
}

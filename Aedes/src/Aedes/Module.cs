using System.Runtime.InteropServices;
using System.Timers;

internal static unsafe partial class Module
{
    public static void Larvicide()
    {
    }

    /// <summary>
    /// Computes the pupation weight thresholds for a larval cohort from its sex, the simulation
    /// mode and t_since_hatched, and stores them in the cohort; the return value is always 0.
    /// </summary>
    public static double PupationWeight_Calculation(Larvae_Cohort* n, double t_since_hatched)
    {

        // Empty cohorts keep their previous thresholds untouched.
        if (n->num == 0)
            return 0;

        bool IR = true;
        double sumWladybug, WupperDIV, sumDIV1, sumDIV2, sumDIV3, sumDIV4;
        double wej_tim25 = 0, WindowSize = 0, Wej75 = 0, wej_tim75 = 0, WupperIntercept = 0;
        double wej_tim25_75 = 0, wej_tim50_75 = 0, wej_tim75_75 = 0, wej_tim100_75 = 0;

        double WimIter, WimIter25, WimIter50, WimIter75, WimIter100, Wtim25, Wtim50, Wtim75, Wtim100, Wtim, Wupper;
        if (n->sex == false)
        {
            if (SIMULATION_MODE1 == false) //CIMSIM
            {
                wej_tim25 = CIMSIM_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                WindowSize = CIMSIM_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                Wej75 = CIMSIM_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;    //Wupper
                wej_tim75 = CIMSIM_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                WupperIntercept = CIMSIM_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
            // IR is always true here, so this test only checks that SIMULATION_MODE1 is true;
            // the two branches cover both modes and exactly one runs.
            if ((SIMULATION_MODE1 == true) && (SIMULATION_MODE1 == IR))   //IR
            {
                wej_tim25 = SKEETER_BUSTER_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                WindowSize = SKEETER_BUSTER_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                Wej75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                wej_tim25_75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
                wej_tim50_75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
                wej_tim75_75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
                wej_tim100_75 = SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
        
                wej_tim75 = SKEETER_BUSTER_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                WupperIntercept = SKEETER_BUSTER_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
        }
        else
        {
            if (SIMULATION_MODE1 == false)   //CIMSIM
            {
                wej_tim25 = CIMSIM_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                WindowSize = CIMSIM_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                Wej75 = CIMSIM_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;    //Wupper
                wej_tim75 = CIMSIM_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                WupperIntercept = CIMSIM_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
            if ((SIMULATION_MODE1 == true) && (SIMULATION_MODE1 == IR))     //IR
            {
                wej_tim25 = SKEETER_BUSTER_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
                WindowSize = SKEETER_BUSTER_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
                Wej75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                wej_tim25_75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
                wej_tim50_75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
                wej_tim75_75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
                wej_tim100_75 = SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
            
                wej_tim75 = SKEETER_BUSTER_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
                WupperIntercept = SKEETER_BUSTER_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
            }
        }


        // Time-dependent part of every threshold, the same for the main and quantile weights;
        // only the intercepts differ between them.
        sumWladybug = wej_tim75 * t_since_hatched;

        //This is for generalized quantiles of pupation
        Wtim = sumWladybug + Wej75;
        // The per-quantile intercepts stay 0 in CIMSIM mode, so these values are used only by
        // the IR branch.
        Wtim25 = sumWladybug + wej_tim25_75;
        Wtim50 = sumWladybug + wej_tim50_75;
        Wtim75 = sumWladybug + wej_tim75_75;
        Wtim100 = sumWladybug + wej_tim100_75;

        Wupper = Wtim;

        // Shared divisor for every slope and offset below; if WupperIntercept equals
        // WindowSize it is zero and all results become infinite or NaN.
        WupperDIV = WupperIntercept - WindowSize;
        WimIter = (Wupper - wej_tim25) / WupperDIV;

        WimIter25 = (Wtim25 - wej_tim25) / WupperDIV;
        WimIter50 = (Wtim50 - wej_tim25) / WupperDIV;
        WimIter75 = (Wtim75 - wej_tim25) / WupperDIV;
        WimIter100 = (Wtim100 - wej_tim25) / WupperDIV;

        // CIMSIM result: the threshold scales with Wsum by WimIter and is offset by Wupper,
        // unlike the IR formula below.
        if (SIMULATION_MODE1 == false)
        {
            n->Wpupper = n->Wsum * WimIter + Wupper;
        }

        double sumWlower;
        // IR is always true, so this branch runs exactly when SIMULATION_MODE1 is true and
        // then overwrites Wpupper and fills pu25..pu100 from a line through (WupperIntercept,
        // wej_tim25) and (WindowSize, W).
        if (SIMULATION_MODE1 == IR)
        {
            sumWlower = WupperIntercept * wej_tim25;
            // Worked example: with WupperIntercept 0.8, wej_tim25 0.1, Wupper 0.5, WindowSize
            // 1.6, WupperDIV is -0.8, so sumDIV1 = (0.08 - 0.8) / -0.8 = 0.9.
            sumDIV1 = (sumWlower - Wupper * WindowSize) / WupperDIV;
            n->Wpupper = sumDIV1 + WimIter * n->Wsum;
            sumDIV2 = (sumWlower - Wtim25 * WindowSize) / WupperDIV;
            n->pu25 = sumDIV2 + WimIter25 * n->Wsum;
            sumDIV3 = (sumWlower - Wtim50 * WindowSize) / WupperDIV;
            n->pu50 = sumDIV3 + WimIter50 * n->Wsum;
            sumDIV4 = (sumWlower - Wtim75 * WindowSize) / WupperDIV;
            n->pu75 = sumDIV4 + WimIter75 * n->Wsum;
            n->pu100 = (sumWlower - Wtim100 * WindowSize) / WupperDIV + WimIter100 * n->Wsum;
        }

        return 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.hr* cjy(std.hr* n, double* _Val1, double* _Val2)
    {
        n->_Val[0] = *_Val1;
        n->_Val[1] = *_Val2;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static Male_Adult_Cohort* Male_Adult_Cohort_Init(Male_Adult_Cohort* n)
    {
        // Default male cohort: empty, immature, and with no wolbachia; genotype,
        // age_since_hatch and Release_Date are not set.
        n->num = 0;
        n->age = 0;
        n->physdev = 0;
        n->Mature = false;
        n->avgWt = 0;
        n->wolbachia = 0;
        return n;
    }

    //**********************************************************

    [System.Runtime.CompilerServices.SpecialName]

    public static Male_Adult_Cohort* Male_Adult_Cohort_Init(Male_Adult_Cohort* n, double num,
        double avgWt,
        int genotype,
        int wolbachia,
        double physdev,
        int age,
        double age_since_hatch,
        [MarshalAs(UnmanagedType.U1)] bool Mature,
        int Release_Date)
    {
        // All fields are copied as given; nothing is checked or clamped.
        n->num = num;
        n->age = age;
        n->age_since_hatch = age_since_hatch;
        n->physdev = physdev;
        n->Mature = Mature;
        n->avgWt = avgWt;
        n->genotype = genotype;
        n->wolbachia = wolbachia;

        n->Release_Date = Release_Date;
        return n;
    }


    [System.Runtime.CompilerServices.SpecialName]
    public static Pupae_Cohort* Pupae_Cohort_Init(Pupae_Cohort* n)
    {
        // Default pupae cohort is male (sex true) and empty; genotype is not set.
        n->num = 0;
        n->altered_dd = 0;
        n->t = 0;
        n->age_since_hatch = 0;
        n->avgWeight = 0;
        n->physdev = 0;
        n->dead = false;

        n->sex = true;
        n->wolbachia = 0;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static Pupae_Cohort* Pupae_Cohort_Init(Pupae_Cohort* n, [MarshalAs(UnmanagedType.U1)] bool sex, double num, double avgWeight, int genotype, int wolbachia, double age_since_hatch)
    {
        n->num = num;
        // A new pupae cohort always starts with zero development, time and degree-days,
        // whatever its origin.
        n->altered_dd = 0;
        n->t = 0;
        n->age_since_hatch = age_since_hatch;
        n->avgWeight = avgWeight;
        n->physdev = 0;
        n->dead = false;

        n->sex = sex;
        n->genotype = genotype;
        n->wolbachia = wolbachia;
        return n;
    }


    /// <summary>
    /// Updates depth, survival, CFU and food for one receptacle; each step reads the values
    /// written by the step before it.
    /// </summary>
    public static void Habitat_Calculation(Receptacle* n, double MinD, double MaxD, double MeanD, double DD, double temp, double Volume, double d, double Area, double time, double mortality)
    {
        double acii;

        //Creates an Aedes aegypti habitat based upon damage and climate info
        //Mean Depth
        double DDActual = MaxD * MaxD;
        // Mean depth is quadratic in MeanD and uses MaxD squared via DDActual.
        n->Mdepth = MeanD * MeanD * 7.685039 + MinD * 0.266995 + DDActual * 0.007053 + 15.033426;

        //Max Depth
        double DActual = 5.019385 - MeanD * 1.363636 + DDActual * 0.000982 + MinD * 0.807682;
        // Max depth falls with MeanD and can become negative for large MeanD, because nothing
        // clamps it.
        n->Maxdepth = DActual;

        //Avg Depth
        n->z = (DActual + n->Mdepth) * 0.5;

        //Larval Survival
        acii = MeanD * 0.275191 + 0.925636 - DD * 0.009041;
        // Stored as Mmortality while also used as the survival term below.
        n->Mmortality = acii;

        //Larval Death: CFU/Day
        double beca = n->CFU - (1 - d) * acii - time * 1000 / Area;
        // CFU is lowered by (1 - d) * acii and by time * 1000 / Area, then floored at 0; a
        // zero Area gives an infinite loss.
        n->CFU = beca;
        if (beca < 0)
        {
            n->CFU = 0;
        }

        //Larval Food
        double eksi = temp * Volume * 0.1 + n->CFU;
        // Food is added after the floor, so the result is at least temp * Volume * 0.1 when
        // that term is not negative; mortality then acts as a ceiling.
        n->CFU = eksi;
        if (eksi > mortality)
        {
            n->CFU = mortality;
        }
    }

    /// <summary>
    /// Predator load first decays by the fraction mortality, is floored at 0, then gains the
    /// new larvivore and treefall inputs.
    /// </summary>
    public static void Predator_Calculation(Receptacle* n, double Larvivore, double Treefall, double mortality)
    {
        double eksi = (1 - mortality) * n->predator;
        n->predator = eksi;
        if (eksi < 0)
        {
            // The floor applies before the additions, so negative Larvivore or Treefall can
            // still leave predator below 0.
            n->predator = 0;
        }
        n->predator = n->predator + Larvivore + Treefall;
    }

    //**********************************************************

    [System.Runtime.CompilerServices.SpecialName]
    public static std.y* axx(std.y* n)
    {
        // The helper's result is set as c and r is cleared to 0.
        n->c = bbl(n);
        n->r = 0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.z* ayd(std.z* n)
    {
        n->c = bbs(n);
        n->r = 0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.aa* ayj(std.aa* n)
    {
        n->c = bcb(n);
        n->r = 0;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.hr* cjy(std.hr* n)
    {
        n->_Val[0] = 0.0;
        n->_Val[1] = 0.0;
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.ar* bbv(std.ar* n)
    {
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.au* bce(std.au* n)
    {
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std.iz* cki(std.iz* n, std.iz* _Right)
    {
        return n;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static std._Timevec* ckj(std._Timevec* n, std._Timevec* _Right)
    {
        // Moves _Holder from _Right and clears the source, so only n holds it afterwards.
        n->_Holder = _Right->_Holder;
        _Right->_Holder = 0;
        return n;
    }
    /// <summary>
    /// Same move as ckj above.
    /// </summary>
    public static std._Timevec* ckk(std._Timevec* n, std._Timevec* _Right)
    {
        n->_Holder = _Right->_Holder;
        _Right->_Holder = 0;
        return n;
    }
}

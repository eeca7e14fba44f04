/*
 * Holds the model's parameters as public static fields of Module and fills them from a
 * configuration file by reflection, matching each field's name to a key. Until Load_Parameters
 * runs, every field but R holds its type's default, 0 or false, and Program calls it once before
 * its daily loop. Values are converted with the invariant culture, so numbers in the file use a
 * dot as the decimal separator whatever the machine's locale.
 */
using System;
using System.Globalization;
using System.Reflection;

/// <summary>
/// The model's parameters, one static field a name, and their loading from a configuration file.
/// </summary>
internal static partial class Module
{
    /// <summary>
    /// The gas constant in the unit of the DHA and DHH energies, cal per mol and kelvin.
    /// </summary>
    public static double R = 1.987;

    public static double CIMSIM_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
    public static double CIMSIM_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double CIMSIM_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
    public static double CIMSIM_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
    public static double CIMSIM_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double CIMSIM_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
    public static double CIMSIM_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double CIMSIM_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
    public static double CIMSIM_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
    public static double CIMSIM_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double DAILY_RATIO_OF_EMBRYONATED_EGGS_THAT_HATCH_IF_SUBMERGED;
    public static double DHA_EMBRYONATION;
    public static double DHH_EMBRYONATION;
    /// <summary>
    /// The day being simulated; Program steps it from 0 to 29, and since it is public and static a
    /// key named Date in the file would also set it.
    /// </summary>
    public static int Date;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_HIGH_SUNEXPOSURE;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_HIGH_SATURATIONDEFICIT_LIMIT;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_LOW_SUNEXPOSURE_LOW_SATURATIONDEFICIT_LIMIT;
    public static double EGG_DAILY_SURVIVAL_DRY_CONTAINER_SUNEXPOSURE_LIMIT;
    public static double EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE;
    public static double EGG_DAILY_SURVIVAL_HIGH_TEMPERATURE_LIMIT;
    public static double EGG_DAILY_SURVIVAL_LOW_TEMPERATURE;
    public static double EGG_DAILY_SURVIVAL_LOW_TEMPERATURE_LIMIT;
    public static double EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_LOWER_LIMIT;
    public static double EGG_DAILY_SURVIVAL_NORMAL_TEMPERATURE_UPPER_LIMIT;
    public static double EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE;
    public static double EGG_DAILY_SURVIVAL_TOPREDATION_HIGH_TEMPERATURE_LIMIT;
    public static double EGG_DAILY_SURVIVAL_TOPREDATION_LOW_TEMPERATURE_LIMIT;
    public static int EU_TYPE;
    public static double FEMALE_KILLING_EFFICIENCY;
    public static double FITNESS_COST_CONSTRUCT_ALPHA;
    public static double FITNESS_COST_CONSTRUCT_BETA;
    public static double FITNESS_COST_CONSTRUCT_DELTA;
    public static double FITNESS_COST_CONSTRUCT_GAMMA;
    public static double FITNESS_COST_DOMINANCE;
    public static double FITNESS_COST_DRIVE_GENE;
    public static double FITNESS_COST_INSENSITIVE_NATURAL;
    public static double FITNESS_COST_INSENSITIVE_TRANSGENE;
    public static int FITNESS_COST_STAGE;
    public static int FITNESS_COST_STAGE_SPECIFIC_AGE;
    public static int FKR_IS_EMBRYO_KILLING;
    public static int GENETIC_CONTROL_METHOD;
    public static int IS_RESCUE;
    public static double KILLING_ALLELE_FITNESS_COST_DOMINANCE;
    public static double KILLING_ALLELE_HOMOZYGOUS_FITNESS_COST;
    public static double MD_FITNESS_COST_DOMINANCE;
    public static int MD_TYPE;
    public static double MINIMUM_TEMPERATURE_FOR_EGGHATCH;
    public static double NOMINAL_DAILY_SURVIVAL_EGGS;
    public static int NUMBER_OF_FEMALE_KILLING_LOCI;
    public static double PHYSIOLOGICAL_DEVELOPMENT_THRESHOLD_EMBRYONATION;
    public static double RATIO_OF_EGGS_HATCHING_WITHOUT_FLOODING;
    public static double RESCUE_ALLELE_FITNESS_COST_DOMINANCE;
    public static double RESCUE_ALLELE_HOMOZYGOUS_FITNESS_COST;
    public static double RO25_EMBRYONATION;
    public static bool SIMULATION_MODE1;
    public static bool SIMULATION_MODE2;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
    public static double SKEETER_BUSTER_FEMALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double SKEETER_BUSTER_MALE_LARVAE_ABSOLUTE_MINIMUM_WEIGHT_FOR_PUPATION;
    public static double SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_100;
    public static double SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_25;
    public static double SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_50;
    public static double SKEETER_BUSTER_MALE_LARVAE_INTERCEPT_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T_75;
    public static double SKEETER_BUSTER_MALE_LARVAE_MAXIMAL_PHYSIOLOGICAL_DEVELOPMENTAL_TIME_FOR_SURVIVAL;
    public static double SKEETER_BUSTER_MALE_LARVAE_PHYSIOLOGICAL_DEVELOPMENTAL_PERCENT_FOR_WMIN;
    public static double SKEETER_BUSTER_MALE_LARVAE_SLOPE_OF_MINIMAL_LARVAL_WEIGHT_FOR_PUPATION_AS_FUNCTION_OF_T;
    public static double THALF_EMBRYONATION;
    /// <summary>
    /// Number of Medea loci read by Fitness_Calculation_Medea; locus i uses genotype bits 2i and
    /// 2i+1, so with 2 elements the mask (1 &lt;&lt; 4) - 1 = 15 over genotype &gt;&gt; 2 covers
    /// bits 2 to 5.
    /// </summary>
    public static int NUMBER_OF_MEDEA_ELEMENTS;
    /// <summary>
    /// Any nonzero value turns on cross-rescue: an offspring carrying any Medea allele escapes the
    /// maternal lethality at every locus.
    /// </summary>
    public static int MEDEA_CROSS_RESCUE;
    /// <summary>
    /// Example: at 0.9, an offspring lacking an element that its mother carries keeps 0.1 of its
    /// fitness for that locus, and two such loci leave 0.01.
    /// </summary>
    public static double MEDEA_MATERNAL_LETHALITY;
    public static double MEDEA_FITNESS_COST;
    /// <summary>
    /// Scales the cost for a single copy: cost 0.2 and dominance 0.5 give 1 - 0.1 = 0.9 for a
    /// heterozygous element, against 0.8 when homozygous.
    /// </summary>
    public static double MEDEA_FITNESS_COST_DOMINANCE;

    /// <summary>
    /// Loads every parameter whose field name is a key of the file; a key that the file lacks
    /// leaves the parameter as it was. A bool reads 1 or true as set.
    /// </summary>
    public static void Load_Parameters(ConfigFile config)
    {
        // Reflection finds every public static field of Module across all its partial files, so a
        // new public static field becomes a loadable parameter under its exact name, while a
        // private one is never loaded.
        foreach (FieldInfo field in typeof(Module).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            // A missing key leaves the field as it stands, its default or the value of an earlier
            // load.
            if (!config.keyExists(field.Name))
                continue;
            // The value comes back as text and is converted below according to the field's type.
            string value = config.read(field.Name);
            // Only "1" or "true" in any letter case give true; "0", "yes" or "on" all give false
            // without error. For other types Convert.ChangeType parses the text, so "3.0" for an
            // int field throws FormatException and stops the load, keeping the fields already set.
            if (field.FieldType == typeof(bool))
                field.SetValue(null, value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
            else
                field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
    }
}

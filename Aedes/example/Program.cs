using System;

/// <summary>
/// Loads the parameters from a configuration file and runs one egg cohort through
/// Eggs_Daily_Calculation day by day, taking off what hatches and printing the eggs left and hatched
/// each day.
/// </summary>
internal static class Program
{
    private static unsafe int Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "example.conf";
        try
        {
            Module.Load_Parameters(new ConfigFile(file));
        }
        catch (ConfigFile.file_not_found missing)
        {
            Console.Error.WriteLine("configuration file not found: " + missing.filename);
            return 1;
        }
        var cohort = new Eggs_Cohort { num = 1000, height = 1 };
        Console.WriteLine("day\teggs\thatched");
        for (Module.Date = 0; Module.Date < 30; Module.Date++)
        {
            // A mild day that warms and cools, in a container that is dry for five days, then wet for five.
            double mean = 25 + 5 * Math.Sin(Module.Date / 5.0);
            double water = Module.Date % 10 < 5 ? 0.0 : 3.0;
            double hatched = Module.Eggs_Daily_Calculation(&cohort, mean + 6, mean - 6, mean, mean + 5, mean - 5, water, 0.3, 10, mean);
            cohort.num -= hatched;
            Console.WriteLine($"{Module.Date}\t{cohort.num:0.##}\t{hatched:0.##}");
        }
        return 0;
    }
}

using System.Runtime.InteropServices;

/// <summary>
/// An egg cohort as Eggs_Daily_Calculation reads it: count +0, height +8, embryonation development
/// +16, age in days +24, embryonated flag +28, the genotype words +32 and, for the mother's
/// genotype, +40.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct Eggs_Cohort
{
    [FieldOffset(0)] public double num;
    [FieldOffset(8)] public double height;
    [FieldOffset(16)] public double physdev;
    [FieldOffset(24)] public int age;
    [FieldOffset(28)] public byte embryonated;
    [FieldOffset(32)] public int genotype;
    [FieldOffset(40)] public int mother_genotype;
}

public struct Larvae_Cohort
{
    public double num, Wsum, Wpupper, pu25, pu50, pu75, pu100;
    public bool sex;
}

public struct Pupae_Cohort
{
    public double num, altered_dd, t, age_since_hatch, avgWeight, physdev;
    public bool dead, sex;
    public int genotype, wolbachia;
}

public struct Male_Adult_Cohort
{
    public double num, age_since_hatch, physdev, avgWt;
    public int age, genotype, wolbachia, Release_Date;
    public bool Mature;
}

/// <summary>
/// A female adult; its list at +76 is released by axr.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct Female_Adult
{
    [FieldOffset(76)] public std.ap ap;
}

/// <summary>
/// A container of a building, 312 bytes; it owns its egg, larva and pupa lists.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
public struct Receptacle
{
    public double Mdepth, Maxdepth, z, Mmortality, CFU, predator;
    public std.y Eggs;
    public std.z Larvae;
    public std.aa Pupae;
}

/// <summary>
/// A building, 440 bytes; it owns its vector of receptacles.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 440)]
public struct Building
{
    public std.x Containers;
}

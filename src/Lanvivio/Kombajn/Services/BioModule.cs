namespace LANVIVIO.Kombajn.Services;

/// <summary>Module patch actions; ModuleOperations.Patch takes their names.</summary>
internal enum BioModule
{
    PatchFullLcdPw50,
    PatchFullLcdPw60,
    PatchFullLcdPw70,
    PatchVehicleSpeedMph,
    PatchVehicleSpeedKph,
}

/*
 * Three places for the settings: beside the executable, local application data, roaming
 * application data.
 */
namespace AxDynManager.Model
{
    public enum enumSettingsLocation
    {
        ExeFilePath,
        AppDataLocal,
        AppDataRoaming
    }

}

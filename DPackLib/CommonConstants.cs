/*
 * Holds fixed absolute paths, all under one root folder, for a generator executable and this
 * library, plus the names of the detector types.
 */
namespace DPackLib
{
    static public class CommonConstants
    {
        public static readonly string RootDir = "c:\\_DorroTor_test";
        public static readonly string GeneratorsPath = "c:\\_DorroTor_test\\Generators\\Generators.exe";
        public static readonly string LibPath = "c:\\_DorroTor_test\\Generators\\DPackLib.dll";
        public static string[] DetectorsTypes = new string[] { "Path", "Speed", "Fuel", "Temperature", "Pilot" };

    }
}

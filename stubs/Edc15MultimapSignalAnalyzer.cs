// Stand-in for Edc15MultimapSignalAnalyzer, which finds the pedal and switch signal addresses and
// the EEPROM writer routine in EDC15 firmware code. Nothing in the sources shows how, so this
// stand-in analyses nothing and refuses every image with the exception its callers expect.
using System.IO;

namespace VelreLio.KW1281Test.EDC15;

public static class Edc15MultimapSignalAnalyzer
{
    public static Edc15MultimapSignalInfo Analyze(byte[] image) =>
        throw new InvalidDataException("EDC15 signal analysis is not available.");

    public static ushort FindEepromWriter(byte[] image) =>
        throw new InvalidDataException("EDC15 EEPROM writer analysis is not available.");
}

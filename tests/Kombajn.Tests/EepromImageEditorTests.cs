using System.Text;
using Lanvivio.Offline;
using Xunit;

namespace Kombajn.Tests;

public class EepromImageEditorTests
{
    [Fact]
    public void DescribeListsTheVinAndImmoIdsTheImageHolds()
    {
        byte[] image = Enumerable.Repeat((byte)0xFF, 512).ToArray();
        void Put(int offset, string text) => Encoding.ASCII.GetBytes(text).CopyTo(image, offset);
        Put(0x20, "WVWZZZ1JZXW000001");
        Put(0x40, "VWZ7Z0A1234567");
        Put(0x60, "VWZ7Z0A1234567");
        Put(0x80, "VWZ7Z0A7654321");
        // Seventeen characters with an O are no VIN, and a longer run holds no Immo ID.
        Put(0xA0, "WVWZZZ1JZXO000001");
        Put(0xC0, "VWZ7Z0A12345678");

        Assert.Equal(
            "EEPROM 512 B" + Environment.NewLine + "VIN: WVWZZZ1JZXW000001" + Environment.NewLine + "Immo ID: VWZ7Z0A1234567, VWZ7Z0A7654321",
            EepromImageEditor.Describe(image, english: false));
    }

    [Theory]
    [InlineData(false, "VIN: Nie znaleziono")]
    [InlineData(true, "VIN: Not found")]
    public void DescribeSaysWhenNothingIsFound(bool english, string line) =>
        Assert.Contains(line, EepromImageEditor.Describe(new byte[2048], english));

    [Theory]
    [InlineData(0)]
    [InlineData(511)]
    [InlineData(1024)]
    public void DescribeRefusesOtherSizes(int size) =>
        Assert.Throws<InvalidDataException>(() => EepromImageEditor.Describe(new byte[size], false));

    [Fact]
    public void VinAndImmoIdAreReplacedWhereTheImageHoldsThem()
    {
        byte[] image = new byte[512];
        Encoding.ASCII.GetBytes("WVWZZZ1JZXW000001").CopyTo(image, 0x20);
        Encoding.ASCII.GetBytes("VWZ7Z0A1234567").CopyTo(image, 0x40);
        Encoding.ASCII.GetBytes("VWZ7Z0A1234567").CopyTo(image, 0x60);

        byte[] vin = EepromImageEditor.WithVin(image, "TMBZZZ1JZXW000002", english: false);
        byte[] immo = EepromImageEditor.WithImmoId(image, "VWZ7Z0A7654321", english: false);

        Assert.Equal("TMBZZZ1JZXW000002", Encoding.ASCII.GetString(vin, 0x20, 17));
        Assert.Equal(4, vin.Zip(image).Count(pair => pair.First != pair.Second));
        Assert.Equal(12, immo.Zip(image).Count(pair => pair.First != pair.Second));
        Assert.Equal("WVWZZZ1JZXW000001", Encoding.ASCII.GetString(image, 0x20, 17));
        Assert.Throws<InvalidDataException>(() => EepromImageEditor.WithVin(new byte[512], "TMBZZZ1JZXW000002", english: true));
    }
}

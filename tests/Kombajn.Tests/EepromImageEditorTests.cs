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
}

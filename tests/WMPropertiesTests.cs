/*
 * Changes every watermark property, calls setDefaultValues, and checks that each one is reset,
 * except the text colour. The colour keeps the value set before the call.
 */
using System.Drawing;
using GFXMark;
using Xunit;

public class WMPropertiesTests
{
    [Fact]
    public void SetDefaultValuesRestoresEachAttributeDefault()
    {
        WMProperties properties = new WMProperties();
        properties.CopyrightText = "changed";
        properties.TextPosition = ContentAlignment.TopLeft;
        properties.Font = new Font("Courier New", 30f);
        properties.JPEGQuality = 10;
        properties.WatermarkRotation = 45f;
        properties.KeepOriginalEXIF = false;
        properties.CopyrightImage = new Bitmap(1, 1);
        properties.TextColor = Color.Red;

        properties.setDefaultValues();

        Assert.Equal("© GFXMark", properties.CopyrightText);
        Assert.Equal(ContentAlignment.BottomCenter, properties.TextPosition);
        // Font equality compares by value (family, size and style), so a newly built font matches.
        Assert.Equal(new Font("Arial", 12f, FontStyle.Bold), properties.Font);
        Assert.Equal(95, properties.JPEGQuality);
        Assert.Equal(0f, properties.WatermarkRotation);
        Assert.True(properties.KeepOriginalEXIF);
        Assert.Null(properties.CopyrightImage);
        // Red set earlier survives the reset, so setDefaultValues leaves TextColor alone.
        Assert.Equal(Color.Red, properties.TextColor);
    }
}

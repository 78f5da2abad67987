/*
 * Drives MainWindow as a user would: each test types text into the box, clicks Decode and compares
 * the box afterwards.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TALBEVIO.Tests
{
  public class MainWindowTests
  {
    // Puts the text into the window's box, presses Decode and reads the box back.
    private static string Decode(string text)
    {
      using (var window = new MainWindow())
      {
        window.Show();
        // Controls are found by the Name values set in InitializeComponent, so renaming them
        // breaks these tests.
        window.Controls["textBox"].Text = text;
        ((Button)window.Controls["decodeButton"]).PerformClick();
        return window.Controls["textBox"].Text;
      }
    }

    [Fact]
    public void DecodeButtonTurnsBase64AfterTheFirstMarkerIntoText()
    {
      // Non-ASCII characters check that decoded bytes are read as UTF-8.
      string plain = "Grüße, Zoë – ĳ";
      string encoded = "{32941}" + Convert.ToBase64String(Encoding.UTF8.GetBytes(plain)) + "==";
      Assert.Equal(plain, Decode(encoded));
    }

    /// <summary>
    /// Rows whose input equals the expected text must come back unchanged, including invalid Base64
    /// after the marker.
    /// </summary>
    [Theory]
    [InlineData("{32962}{32983}a{32986}", "{32962}a{32995}")]
    [InlineData("{32962}a{32986}", "{32962}a{32986}")]
    [InlineData("a{34142}{34145}", "a{34142}{34139}")]
    [InlineData("{34142}{34145}", "{34142}{34145}")]
    [InlineData("{32941}not Base64!==", "{32941}not Base64!==")]
    [InlineData("plain {1} text", "plain {1} text")]
    public void DecodeTakesOneBranchOrLeavesTheTextAsItCame(string text, string expected)
    {
      Assert.Equal(expected, Decode(text));
    }
  }
}

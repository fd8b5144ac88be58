/*
 * Checks the port wrapper against a loopback device that echoes every write, and the window side:
 * an error box for an unknown port and the flat button's styling. Parallel runs are turned off, so
 * these tests run one at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Run through stubs/loopback: /dev/ttyUSB9 sends back every byte written to it.
public class ComSerialTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test opens the port here and Dispose closes it.
    /// </summary>
    private ComSerial com = new ComSerial("/dev/ttyUSB9");

    public void Dispose()
    {
        com.Close();
    }

    [Fact]
    public void GetMessageReturnsOnlyAtLinesWithoutThePrefix()
    {
        com.SendMessage("hello\n");
        Assert.Equal("hello", com.GetMessage());
        com.SendNormalMessage("plain\n");
        // The echoed normal line is expected to give an empty string, not its text.
        Assert.Equal(string.Empty, com.GetMessage());
    }

    [Fact]
    public void GetMessageGivesEmptyAfterTheReadTimeout()
    {
        Assert.Equal(string.Empty, com.GetMessage());
    }

    [Fact]
    public void GetNormalMessageReturnsTheLineWithoutCrLf()
    {
        com.SendNormalMessage("plain line\r\n");
        Assert.Equal("plain line", com.GetNormalMessage());
    }
}

public class FormsTests
{
    [Fact]
    public void UnknownPortShowsAnErrorBoxAndCloseStillWorks()
    {
        string caption = null;
        // The constructor is expected to block on a modal box; this timer ticks inside that box's
        // loop, saves its caption and closes it so construction returns.
        Timer timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            timer.Stop();
            caption = Application.OpenForms[0].Text;
            Application.OpenForms[0].Close();
        };
        timer.Start();
        ComSerial com = new ComSerial("/dev/ttyNOPE");
        Assert.Equal("Error", caption);
        com.Close();
    }

    [Fact]
    public void FlatButtonIsFlatAndPassesColoursToFlatAppearance()
    {
        FlatButton button = new FlatButton();
        Assert.Equal(FlatStyle.Flat, button.FlatStyle);
        Assert.Equal(0, button.FlatAppearance.BorderSize);
        Assert.Equal(Color.White, button.BackColor);
        button.MouseOverColor = Color.Red;
        button.MouseDownColor = Color.Blue;
        Assert.Equal(Color.Red, button.FlatAppearance.MouseOverBackColor);
        Assert.Equal(Color.Blue, button.FlatAppearance.MouseDownBackColor);
    }
}

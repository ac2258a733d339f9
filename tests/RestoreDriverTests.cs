/*
 * Tests RestoreDriver's MainForm by setting its private search boxes and check box and invoking
 * its private click handlers through reflection; only the tab test shows the form. Each test
 * instance copies the device list to its own temp file and points PNPUTIL_DEVICES at it, so every
 * test starts from the same list. Removed reads that file back: lines starting with # are skipped,
 * and the third |-field of a line whose second field is yes is reported.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RestoreDriver;
using Xunit;

// RestoreDriver's MainForm through its own handlers, with stubs/cmd.exe (ComSpec, set by test.sh)
// working on a copy of stubs/devices.txt named by PNPUTIL_DEVICES.
public class RestoreDriverTests : IDisposable
{
    /// <summary>
    /// Listed in the order the device list gives them; the lookup assertions compare whole ordered
    /// arrays.
    /// </summary>
    const string UsbA = @"USB\VID_1A2B&PID_0001\5&2A4F6C4E&0&2";           // connected
    const string HidA = @"HID\VID_1A2B&PID_0001&MI_00\7&1B2C3D4E&0&0000";  // connected
    const string UsbB = @"USB\VID_3C4D&PID_0002\A1B2C3D4";                 // disconnected
    const string HidB = @"HID\VID_3C4D&PID_0002\8&2F3A4B5C&0&0000";        // disconnected
    const string Pci = @"PCI\VEN_8086&DEV_A36D&SUBSYS_00000000&REV_10\3&11583659&0&A0"; // connected

    /// <summary>
    /// GetTempFileName creates an empty file, which the constructor then overwrites.
    /// </summary>
    readonly string devices = Path.GetTempFileName();
    readonly MainForm form = new MainForm();

    public RestoreDriverTests()
    {
        // devices.txt is expected next to the program that ComSpec names.
        File.Copy(Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("ComSpec")), "devices.txt"), devices, true);
        Environment.SetEnvironmentVariable("PNPUTIL_DEVICES", devices);
    }

    public void Dispose()
    {
        form.Dispose();
        Environment.SetEnvironmentVariable("PNPUTIL_DEVICES", null);
        File.Delete(devices);
    }

    T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>
    /// Handlers get a null sender, so they must not use it.
    /// </summary>
    void Click(string handler) =>
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    /// <summary>
    /// Each call sets all four inputs, so nothing from an earlier search carries over.
    /// </summary>
    void Search(string s1, string s2 = "", string s3 = "", bool connected = false)
    {
        Get<TextBox>("tbSearch1").Text = s1;
        Get<TextBox>("tbSearch2").Text = s2;
        Get<TextBox>("tbSearch3").Text = s3;
        Get<CheckBox>("cbConnected").Checked = connected;
    }

    /// <summary>
    /// Blank entries are dropped, so a trailing line break adds no empty element.
    /// </summary>
    string[] Lines(string box) => Get<TextBox>(box).Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

    // Instance IDs the device list marks removed.
    string[] Removed() =>
        File.ReadAllLines(devices).Where(l => !l.StartsWith("#")).Select(l => l.Split('|'))
            .Where(f => f[1] == "yes").Select(f => f[2]).ToArray();

    [Fact]
    public void Lookup_TermsInABoxAreOr_BoxesAreAnd_ConnectedNarrows()
    {
        // Terms within a box are alternatives, and the boxes combine: either prefix, but only
        // PID_0002, which leaves the two B devices.
        Search("USB,HID", "PID_0002");
        Click("btnLookup_Click");
        Assert.Equal(new[] { UsbB, HidB }, Lines("tbInstances"));

        Search("USB,HID", connected: true);
        Click("btnLookup_Click");
        Assert.Equal(new[] { UsbA, HidA }, Lines("tbInstances"));
        // The output box keeps the shell's own text as well as the results.
        Assert.Contains("Active code page: 437", Get<TextBox>("tbStdout").Text);
    }

    [Fact]
    public void Lookup_EmptyBoxes_EveryDeviceMatches()
    {
        Search("");
        Click("btnLookup_Click");
        Assert.Equal(new[] { UsbA, HidA, UsbB, HidB, Pci }, Lines("tbInstances"));
    }

    [Fact]
    public void Remove_RemovesExactlyTheLookedUpDevices()
    {
        Search("VID_3C4D");
        Click("btnLookup_Click");
        // Remove acts on the IDs found by the lookup before it, here the two VID_3C4D entries.
        Click("btnRemove_Click");
        Assert.Equal(new[] { UsbB, HidB }, Removed());
        Assert.Equal(2, Lines("tbRemove").Length);
        Assert.Contains("Device removed successfully.", Get<TextBox>("tbStdout").Text);
    }

    [Fact]
    public void Scan_BringsBackRemovedDevicesStillConnected()
    {
        // The backslash keeps the match to USB instance IDs only, A and B.
        Search(@"USB\");
        Click("btnLookup_Click");
        Click("btnRemove_Click");
        Assert.Equal(new[] { UsbA, UsbB }, Removed());

        Click("btnScan_Click");
        // After the scan only the disconnected UsbB stays removed.
        Assert.Equal(new[] { UsbB }, Removed());
        Assert.Contains("Scan complete.", Get<TextBox>("tbStdout").Text);
    }

    [Fact]
    public void AllProcessing_ListsBeforeAndAfter_IgnoringConnectedBox()
    {
        Search("HID", connected: true);
        Click("btnProcess_Click");
        // The before-list holds both HID devices, although Connected is checked.
        Assert.Equal(new[] { HidA, HidB }, Lines("tbInstanceMain"));
        Assert.Equal(new[] { HidA }, Lines("tbInstancePost"));
        Assert.Equal(new[] { HidB }, Removed());
    }

    [Fact]
    public void AutoStart_RunsTheWholeSequenceAndExits()
    {
        // A child process: the timer ends with Application.Exit.
        var psi = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\" /AutoStart") { UseShellExecute = false };
        // The child inherits PNPUTIL_DEVICES from this process, so it works on this test's copy.
        using (Process p = Process.Start(psi))
        {
            // Killed after 60 s, so a hang fails the test instead of blocking the run.
            bool exited = p.WaitForExit(60000);
            if (!exited)
                p.Kill();
            Assert.True(exited);
            Assert.Equal(0, p.ExitCode);
        }
        // Empty search boxes: every device removed, the connected ones back after the scan.
        Assert.Equal(new[] { UsbB, HidB }, Removed());
    }

    [Fact]
    public void OutputTab_MarkedOnceOnNewOutput_UnmarkedOnEnter()
    {
        form.Show();
        TabPage tab = Get<TabPage>("tpStdOut");
        string title = tab.Text;
        Search("PCI");
        Click("btnLookup_Click");
        // Two lookups still leave only one asterisk on the tab.
        Click("btnLookup_Click");
        Assert.Equal(title + "*", tab.Text);

        // Entering the tab removes the mark.
        Click("tpStdOut_Enter");
        Assert.Equal(title, tab.Text);
    }
}

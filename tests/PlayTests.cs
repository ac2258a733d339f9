/*
 * Plays profiles in PlayForm and checks the USB reports it sends while the pointer, gaze text,
 * keys or joystick events reach its panels. Each test writes a profile with Profile, runs a script
 * inside the modal form's message loop through Play, and reads the reports back with Out and Sent.
 * The constructor swaps the app settings for the test's own AppSettings, and Dispose restores them
 * along with the static stop mode, the environment variables and the profile folder. Waits are
 * fixed delays, so each check assumes the form has reacted within them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using BELDELIX;
using UsbOutput;
using Xunit;

// Play (PlayForm) on profiles written to disk by each test: panels at y 100..200, 200 wide, driven
// by the mouse pointer, the eye tracker stand-in (a gaze file) or keys; the output is read back
// from the USB output stand-in.
public class PlayTests : IDisposable
{
    private const string Name = "PlayTest";
    /// <summary>
    /// Built the same way as the program's profile folder path; used only by Dispose to delete this
    /// test's profile.
    /// </summary>
    private static readonly string Root = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\fentato\\" + Application.ProductName + "\\";
    /// <summary>
    /// A fresh temp file for each test instance. UseGaze points EYETRACKER_GAZE at it, and Gaze
    /// overwrites its text.
    /// </summary>
    private readonly string gaze = Path.GetTempFileName();
    /// <summary>
    /// The blinking sound is off for every test. Tests change other fields before calling Profile,
    /// which saves this object.
    /// </summary>
    private ProfileSettings profile = new ProfileSettings { ProfileName = Name, BlinkingSound = false };
    // Program is internal.
    private static readonly Type Program = typeof(PlayForm).Assembly.GetType("BELDELIX.Program");
    /// <summary>
    /// Field initializers run before the constructor replaces the setting, so this holds the
    /// program's own settings for Dispose to put back.
    /// </summary>
    private readonly object saved = Program.GetField("settingApp").GetValue(null);
    /// <summary>
    /// Installed as Program.settingApp, so field changes a test makes before Play are the ones in
    /// effect.
    /// </summary>
    private readonly AppSettings app = new AppSettings { chkTobii = false, chkMouse = true };

    public PlayTests()
    {
        Program.GetField("settingApp").SetValue(null, app);
        PlayForm.bStopMode = false;
        // The pointer is parked at (1900, 1000), clear of every panel the tests place, so no panel
        // reacts until a script moves it.
        Cursor.Position = new Point(1900, 1000);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("EYETRACKER_GAZE", null);
        Environment.SetEnvironmentVariable("USBOUTPUT_FAIL", null);
        Program.GetField("settingApp").SetValue(null, saved);
        PlayForm.bStopMode = false;
        // Resets the cross-thread check that HoldPanelPressesWhilePointedAndReleasesOnLeaving
        // turns on.
        Control.CheckForIllegalCrossThreadCalls = false;
        File.Delete(gaze);
        if (Directory.Exists(Root + Name)) Directory.Delete(Root + Name, true);
    }

    #region helpers
    // A panel at x; key output 9 (Hold), pointer input (Look) unless set changes them.
    private static PanelSettings Panel(int x, Action<PanelSettings> set = null)
    {
        // Panel(100) covers x 100..300 and y 100..200, so (200, 150) is its centre. OutputKeyOut2
        // -1 is the None key.
        PanelSettings p = new PanelSettings { PanelPosX = x, PanelPosY = 100, PanelWidth = 200, PanelHeight = 100, InputType = 1, OutputKeyOut1 = 9, OutputKeyOut2 = -1 };
        set?.Invoke(p);
        return p;
    }

    // Writes the profile with these sets (null = unused slot) and makes it the one to play.
    private void Profile(params PanelSettings[][] sets)
    {
        for (int s = 0; s < sets.Length; s++)
        {
            // A null slot writes no folder and leaves its PanelSetN property unset, so later sets
            // keep their numbers.
            if (null == sets[s]) continue;
            typeof(ProfileSettings).GetProperty("PanelSet" + (s + 1)).SetValue(profile, "PanelSet" + (s + 1));
            for (int i = 0; i < sets[s].Length; i++)
                clsSettings.SaveToXmlFile(sets[s][i], "\\" + Name + "\\PanelSet" + (s + 1), "p" + i);
        }
        // The profile is saved last so that it includes the PanelSetN names set above. Profile()
        // with no sets writes a profile without any set.
        clsSettings.SaveToXmlFile(profile, "\\" + Name, Name);
        clsBELDELIX.ProfileType.ProfileName = Name;
    }

    // Shows PlayForm modally and runs the script inside its message loop; closes it afterwards.
    private static PlayForm Play(Func<PlayForm, Task> script)
    {
        PlayForm fm = new PlayForm();
        ExceptionDispatchInfo err = null;
        fm.Shown += async (s, e) =>
        {
            // The script runs on the UI thread inside ShowDialog's loop. Its awaits resume there,
            // so Task.Delay lets the form process input meanwhile.
            try { await script(fm); }
            catch (Exception ex) { err = ExceptionDispatchInfo.Capture(ex); }
            // A script may end with the form already closed, as the pause menu choices do.
            if (fm.Visible) fm.Close();
        };
        fm.ShowDialog();
        err?.Throw();
        return fm;
    }

    private static async Task Point(int x, int y, int wait = 400)
    {
        // The real cursor is moved, and the default 400 ms wait gives the form time to react.
        Cursor.Position = new Point(x, y);
        await Task.Delay(wait);
    }

    private async Task Gaze(string text, int wait = 400)
    {
        // The text is either a position such as "200 150" or "closed", the two forms the tests
        // use.
        File.WriteAllText(gaze, text);
        await Task.Delay(wait);
    }

    // A real key press or release on the X display (xdotool keydown/keyup NAME).
    private static async Task Key(string action, string key)
    {
        // Waits for the xdotool process to exit before the fixed 400 ms delay.
        Process.Start("xdotool", action + " " + key).WaitForExit();
        await Task.Delay(400);
    }

    // Gaze from the eye tracker stand-in only.
    private void UseGaze()
    {
        // Switches input to gaze only. Tests call it before Play.
        app.chkTobii = true;
        app.chkMouse = false;
        Environment.SetEnvironmentVariable("EYETRACKER_GAZE", gaze);
    }

    /// <summary>
    /// Returns the byte at index code of the newest report. Tests read index 9 as 100 while the key
    /// panel presses and 0 once it is released.
    /// </summary>
    private static byte Out(int code) => UsbDevice.Received().Last()[code];
    /// <summary>
    /// Looks at every report so far, so a press that was already released still counts.
    /// </summary>
    private static bool Sent(int code, byte value) => UsbDevice.Received().Any(r => r[code] == value);
    private static PlayPanelForm[] Panels() => Application.OpenForms.OfType<PlayPanelForm>().ToArray();
    private static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

    // Closes every message box as it opens and counts them.
    private static int Messages(Action run)
    {
        int n = 0;
        Timer t = new Timer { Interval = 50 };
        // Runs on the UI thread inside the blocked run, which is Play's ShowDialog. Each 50 ms
        // tick closes every MessageForm that has opened since the last one.
        t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.OfType<MessageForm>().ToArray()) { n++; m.Close(); } };
        t.Start();
        run();
        // Disposing the timer stops it before the count is returned.
        t.Dispose();
        return n;
    }
    #endregion

    #region output, sets, pause
    [Fact]
    public void HoldPanelPressesWhilePointedAndReleasesOnLeaving()
    {
        Profile(new[] { Panel(100) });
        // The output's worker task leaves the panel's colour to the UI thread.
        Control.CheckForIllegalCrossThreadCalls = true;
        Play(async fm =>
        {
            Assert.Single(Panels());
            // Before any input, index 23 already holds 63.
            Assert.Equal(63, Out(23));
            await Point(200, 150);
            Assert.Equal(100, Out(9));
            // Key 2 is "None" (-1): no other button is pressed.
            Assert.Equal(new[] { 9 }, Enumerable.Range(0, 23).Where(i => 0 != Out(i)));
            await Point(1900, 1000);
            Assert.Equal(0, Out(9));
        });
        // The panel forms close together with PlayForm.
        Assert.Empty(Panels());
    }

    [Fact]
    public void PressReleasePanelReleasesAfterItsTime()
    {
        // Key type 1 with a 0.8 s release time. After 400 ms of pointing plus 800 ms more, the key
        // is up while the pointer still rests on the panel.
        Profile(new[] { Panel(100, p => { p.OutputKeyType = 1; p.OutputKeyReleaseTime = 0.8; }) });
        Play(async fm =>
        {
            await Point(200, 150);
            Assert.Equal(100, Out(9));
            await Task.Delay(800);
            Assert.Equal(0, Out(9));
        });
    }

    [Fact]
    public void TogglePanelTurnsOnAndOffOnEachEntry()
    {
        // Key type 2: entering turns the key on, leaving keeps it on, and entering again turns it
        // off.
        Profile(new[] { Panel(100, p => p.OutputKeyType = 2) });
        Play(async fm =>
        {
            await Point(200, 150);
            await Point(1900, 1000);
            Assert.Equal(100, Out(9));
            await Point(200, 150);
            Assert.Equal(0, Out(9));
        });
    }

    [Fact]
    public void RoundJoystickPanelSendsTheStickFromThePointer()
    {
        // Height 200 makes the panel a square from 100 to 300 with centre (200, 200). (280, 200)
        // is right of centre and raises index 25; (200, 120) is above centre and raises index 26.
        Profile(new[] { Panel(100, p => { p.OutputType = 1; p.OutputJoystickType = 1; p.PanelHeight = 200; }) });
        Play(async fm =>
        {
            await Point(280, 200);
            Assert.InRange(Out(25), 100, 127);
            Assert.InRange(Out(26), 63, 64);
            await Point(200, 120);
            Assert.InRange(Out(26), 100, 127);
            await Point(1900, 1000);
            // Leaving the panel returns both axes to their resting values, 63 and 64.
            Assert.Equal(new byte[] { 63, 64 }, new[] { Out(25), Out(26) });
        });
    }

    [Fact]
    public void DirectionJoystickPanelPushesWhilePointed()
    {
        // Direction 1 drives index 24 to 127 while the panel is pointed at, and back to 64
        // afterwards.
        Profile(new[] { Panel(100, p => { p.OutputType = 1; p.OutputJoystickDirection = 1; }) });
        Play(async fm =>
        {
            await Point(200, 150);
            Assert.Equal(127, Out(24));
            await Point(1900, 1000);
            Assert.Equal(64, Out(24));
        });
    }

    [Fact]
    public void ChangePanelOpensTheTargetSet()
    {
        // Change target 1 opens the second set. That set's only panel, at x 400..600, then presses
        // at (500, 150).
        Profile(new[] { Panel(100, p => { p.OutputType = 2; p.OutputChangePanelset = 1; }) }, new[] { Panel(400) });
        Play(async fm =>
        {
            await Point(200, 150);
            Assert.Equal(2, Panels().Single().PanelSetNo);
            await Point(500, 150);
            Assert.Equal(100, Out(9));
        });
    }

    [Fact]
    public void StopPanelPausesAndOnlyStopPanelsReact()
    {
        Profile(new[] { Panel(100, p => { p.OutputType = 3; p.OutputStopHome = true; }), Panel(400) });
        Play(async fm =>
        {
            // Moving from the key panel to the stop panel enters stop mode: the key is up and the
            // pause menu shows.
            await Point(500, 150);
            await Point(200, 150);
            Assert.True(PlayForm.bStopMode);
            Assert.Equal(0, Out(9));
            Assert.True(Find<Control>(fm, "pnlPauseMenu").Visible);
            // While stopped, the key panel doesn't press. Entering the stop panel again resumes
            // play and hides the menu.
            await Point(500, 150);
            Assert.Equal(0, Out(9));
            await Point(200, 150);
            Assert.False(PlayForm.bStopMode);
            Assert.False(Find<Control>(fm, "pnlPauseMenu").Visible);
        });
    }

    [Fact]
    public void PauseMenuChoicesCloseWithTheirResult()
    {
        Profile(new[] { Panel(100) });
        // Each run starts in stop mode so the pause menu is up, and each choice closes the form
        // with nResult 1, 2 or 3.
        foreach (var (button, result) in new[] { ("btnEdit", 1), ("btnSwitchProfile", 2), ("btnEnd", 3) })
        {
            PlayForm.bStopMode = true;
            PlayForm fm = Play(async f =>
            {
                Find<Button>(f, button).PerformClick();
                await Task.Delay(100);
            });
            Assert.Equal(result, fm.nResult);
        }
        // Play resumes from the pause menu, after which the key panel presses normally.
        PlayForm.bStopMode = true;
        Play(async f =>
        {
            Find<Button>(f, "btnPlay").PerformClick();
            await Point(200, 150);
            Assert.Equal(100, Out(9));
        });
    }

    [Fact]
    public void WithoutTheMiniPlayFormPlayIsOutOfSightAndStopShowsThePauseMenu()
    {
        app.chkNotMiniPlayForm = true;
        Profile(new[] { Panel(100, p => { p.OutputType = 3; p.OutputStopHome = true; }), Panel(400) });
        Play(async fm =>
        {
            // With chkNotMiniPlayForm set, the form lies wholly outside the virtual screen during
            // play, yet panels still press. Stopping brings it onto the primary screen with the
            // pause menu.
            Assert.False(SystemInformation.VirtualScreen.IntersectsWith(fm.Bounds));
            await Point(500, 150);
            Assert.Equal(100, Out(9));
            await Point(200, 150);
            Assert.True(Find<Control>(fm, "pnlPauseMenu").Visible);
            Assert.True(Screen.PrimaryScreen.Bounds.Contains(fm.Bounds));
        });
    }

    [Fact]
    public void ProfileWithoutPanelSetEndsWithResult4()
    {
        Profile();
        PlayForm fm = null;
        // A profile with no set shows one message and ends with nResult 4.
        Assert.Equal(1, Messages(() => fm = Play(f => Task.CompletedTask)));
        Assert.Equal(4, fm.nResult);
    }

    [Fact]
    public void MissingDeviceIsReportedUnlessTurnedOff()
    {
        Profile(new[] { Panel(100) });
        // With USBOUTPUT_FAIL set, one message is shown. Setting chkNotDevice silences it.
        Environment.SetEnvironmentVariable("USBOUTPUT_FAIL", "1");
        Assert.Equal(1, Messages(() => Play(f => Task.CompletedTask)));
        app.chkNotDevice = true;
        Assert.Equal(0, Messages(() => Play(f => Task.CompletedTask)));
    }
    #endregion

    #region gaze
    [Fact]
    public void GazeOverLookPanelPressesLeavingReleasesAndTheMarkerFollows()
    {
        Profile(new[] { Panel(100) });
        UseGaze();
        Play(async fm =>
        {
            // Gaze at the panel centre presses the key, and the TrackingForm marker contains the
            // gaze point. The marker closes together with play.
            await Gaze("200 150");
            Assert.Equal(100, Out(9));
            Assert.True(Application.OpenForms.OfType<TrackingForm>().Single().Bounds.Contains(200, 150));
            await Gaze("1900 1000");
            Assert.Equal(0, Out(9));
        });
        Assert.Empty(Application.OpenForms.OfType<TrackingForm>());
    }

    [Fact]
    public void GazeHoldsTheRoundJoystickWhileThePointerRestsOutside()
    {
        Profile(new[] { Panel(100, p => { p.OutputType = 1; p.OutputJoystickType = 1; p.PanelHeight = 200; }) });
        UseGaze();
        // Both sources are on, but the pointer rests at (1900, 1000), outside the panel. Gaze
        // alone moves the stick and then lets it rest.
        app.chkMouse = true;
        Play(async fm =>
        {
            await Gaze("280 200");
            Assert.InRange(Out(25), 100, 127);
            await Gaze("1900 1000");
            Assert.Equal(63, Out(25));
        });
    }

    [Fact]
    public void LongPanelFiresOnlyAfterItsWatchingTime()
    {
        // Input type 2 with 1.2 s of watching: nothing is sent within 700 ms, and the key is
        // pressed after 1.5 s in all.
        Profile(new[] { Panel(100, p => { p.InputType = 2; p.InputWatching = 1.2; }) });
        UseGaze();
        Play(async fm =>
        {
            await Gaze("200 150", 700);
            Assert.False(Sent(9, 100));
            await Task.Delay(800);
            Assert.Equal(100, Out(9));
        });
    }

    [Fact]
    public void BlinkFiresTheArmedBlinkingPanel()
    {
        // With a blinking time of 0.3 s, input type 4 arms on gaze without sending. A 700 ms
        // closed eye then sends a press, which is already released when the reports are read.
        profile.BlinkingTime = 0.3;
        Profile(new[] { Panel(100, p => p.InputType = 4) });
        UseGaze();
        Play(async fm =>
        {
            await Gaze("200 150");
            Assert.False(Sent(9, 100));
            await Gaze("closed", 700);
            Assert.True(Sent(9, 100));
            Assert.Equal(0, Out(9));
        });
    }

    [Fact]
    public void BlinkShorterThanBlinkingTimeDoesNotFire()
    {
        // The blinking time is left as ProfileSettings gives it, and a 200 ms closed eye sends no
        // press.
        Profile(new[] { Panel(100, p => p.InputType = 4) });
        UseGaze();
        Play(async fm =>
        {
            await Gaze("200 150");
            await Gaze("closed", 200);
            await Gaze("200 150", 600);
            Assert.False(Sent(9, 100));
        });
    }

    [Fact]
    public void TrackerThatDoesNotRunIsReportedWhenChecked()
    {
        Profile(new[] { Panel(100) });
        // With the tracker checked, required to be active and given no gaze file, one message
        // appears. Once EYETRACKER_GAZE points at a file saying closed, none appears.
        app.chkTobii = app.chkTobiiActive = true;
        Assert.Equal(1, Messages(() => Play(f => Task.CompletedTask)));
        UseGaze();
        File.WriteAllText(gaze, "closed");
        Assert.Equal(0, Messages(() => Play(f => Task.CompletedTask)));
    }
    #endregion

    #region activation key, joystick button, stop shortcut
    [Fact]
    public void ActivationKeyFiresTheArmedPanelOtherKeysDoNot()
    {
        app.chkKeybord = true;
        // Input type 3 with activation key 1. Once pointing arms the panel, Return does nothing,
        // and space presses the key for as long as it is held.
        Profile(new[] { Panel(100, p => { p.InputType = 3; p.InputActivationkey = 1; }) });
        Play(async fm =>
        {
            await Point(200, 150);
            await Key("keydown", "Return");
            await Key("keyup", "Return");
            Assert.False(Sent(9, 100));
            await Key("keydown", "space");
            Assert.Equal(100, Out(9));
            await Key("keyup", "space");
            Assert.Equal(0, Out(9));
        });
    }

    [Fact]
    public void JoystickButtonFiresTheArmedPanel()
    {
        // Input type 3 with the activation key left as it is lets a joystick button fire the armed
        // panel.
        Profile(new[] { Panel(100, p => p.InputType = 3) });
        Play(async fm =>
        {
            await Point(200, 150);
            // MM_JOY1BUTTONDOWN / UP as clsHookJoystick's filter passes them on.
            PlayForm.JoystickEvent(949, 0x101, 0, 0);
            await Task.Delay(400);
            Assert.Equal(100, Out(9));
            PlayForm.JoystickEvent(951, 0x100, 0, 0);
            await Task.Delay(400);
            Assert.Equal(0, Out(9));
            // Not "stay active after output": once the pointer has left, nothing is armed.
            await Point(1900, 1000);
            // The presses so far are counted, so the button event after leaving must add none.
            int pressed = UsbDevice.Received().Count(r => 100 == r[9]);
            PlayForm.JoystickEvent(949, 0x101, 0, 0);
            await Task.Delay(400);
            Assert.Equal(pressed, UsbDevice.Received().Count(r => 100 == r[9]));
        });
    }

    [Fact]
    public void StopShortcutStopsAndResumes()
    {
        // KeyStopHome makes Escape toggle stop mode. The first press releases the key and shows
        // one message; the second resumes play and closes it.
        profile.KeyStopHome = true;
        Profile(new[] { Panel(100) });
        Play(async fm =>
        {
            await Point(200, 150);
            await Key("key", "Escape");
            Assert.True(PlayForm.bStopMode);
            Assert.Equal(0, Out(9));
            Assert.Single(Application.OpenForms.OfType<MessageForm>());
            await Key("key", "Escape");
            Assert.False(PlayForm.bStopMode);
            Assert.Empty(Application.OpenForms.OfType<MessageForm>());
        });
    }
    #endregion
}

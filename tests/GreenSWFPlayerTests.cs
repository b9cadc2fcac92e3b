/*
 * Tests file lookup and key handling in Player and SFPlayer, reaching the AxShockwaveFlash control
 * as the first child control. A non-null OcxState shows that a file was loaded. Press sends a
 * key-down message through Application.FilterMessage, where HookManager's filter raises its
 * KeyDown event, so the keys reach the panel without a real keyboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Green_SWF_Player;
using Xunit;

namespace Tests
{
    public class GreenSWFPlayerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public GreenSWFPlayerTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string MakeFile(string dir, string name)
        {
            // The folder is created first, so nested paths like ch1 work.
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, new byte[] { 0x46, 0x57, 0x53, 10 });
            return path;
        }

        private static AxShockwaveFlash Flash(Control panel)
        {
            return (AxShockwaveFlash)panel.Controls[0];
        }

        private static void Press(Keys key)
        {
            // 0x100 is the key-down message HookManager listens for, with the key code in wParam,
            // where RaiseKeyDown reads it.
            Message m = Message.Create(IntPtr.Zero, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            Application.FilterMessage(ref m);
        }

        [Fact]
        public void LoadContentFindsTheFileInALaterDataFolder()
        {
            string first = Path.Combine(folder, "a");
            string second = Path.Combine(folder, "b");
            Directory.CreateDirectory(first);
            MakeFile(Path.Combine(second, "ch1"), "topic.swf");
            using (Player player = new Player())
            {
                player.DataPath = new List<string> { first, second };
                AxShockwaveFlash flash = Flash(player.Controls[0]);
                // Null before loading shows that the state checked below comes from LoadContent.
                Assert.Null(flash.OcxState);

                // The first folder exists but lacks the file, so the lookup must go on to the
                // second.
                player.LoadContent(Path.Combine("ch1", "topic.swf"));

                Assert.NotNull(flash.OcxState);
            }
        }

        [Fact]
        public void LoadFileTakesSwfInAnyCaseAndIgnoresOtherFiles()
        {
            using (SFPlayer panel = new SFPlayer())
            {
                AxShockwaveFlash flash = Flash(panel);
                // The upper-case extension must still be accepted.
                panel.LoadFile(MakeFile(folder, "movie.SWF"));
                AxHost.State loaded = flash.OcxState;
                Assert.NotNull(loaded);

                panel.LoadFile(MakeFile(folder, "notes.txt"));

                // Loading a non-swf file leaves the same state object in place.
                Assert.Same(loaded, flash.OcxState);
            }
        }

        [Fact]
        public void KeysStepTheFramesByThePlayingState()
        {
            using (SFPlayer panel = new SFPlayer())
            {
                AxShockwaveFlash flash = Flash(panel);
                // With 3 frames, Forward keeps the frame between 0 and 2. While not playing, Right
                // and PageDown step forward (0 to 1 to 2), a further Right stays at 2, and Left
                // and PageUp step back to 0.
                flash.TotalFrames = 3;

                Press(Keys.Right);
                Press(Keys.PageDown);
                Assert.Equal(2, flash.CurrentFrame());
                Press(Keys.Right);
                Assert.Equal(2, flash.CurrentFrame());
                Press(Keys.Left);
                Press(Keys.PageUp);
                Assert.Equal(0, flash.CurrentFrame());

                flash.TotalFrames = 10;
                // While playing, the test expects PageDown to leave frame 0, Right to move two
                // frames (0 to 2), and PageUp with Left to end one frame back (2 to 1).
                flash.Playing = true;
                Press(Keys.PageDown);
                Assert.Equal(0, flash.CurrentFrame());
                Press(Keys.Right);
                Assert.Equal(2, flash.CurrentFrame());
                Press(Keys.PageUp);
                Press(Keys.Left);
                Assert.Equal(1, flash.CurrentFrame());
            }
        }
    }
}

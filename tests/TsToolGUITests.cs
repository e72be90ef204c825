/*
 * Opens the real form, types into its two text boxes, clicks buttons found by caption and checks
 * conversions between Unix seconds (box 0) and local time (box 1), including unparsable input and
 * a round trip.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Drives the real window as a user would; run with TZ=Asia/Shanghai, where the window's hint holds.
public class TsToolGUITests {
    static TsToolGUI Open() { var f = new TsToolGUI(); f.Show(); return f; }
    /// <summary>
    /// The index follows the order of text boxes in the form's Controls collection.
    /// </summary>
    static TextBox Box(Form f, int i) { return f.Controls.OfType<TextBox>().ElementAt(i); }
    /// <summary>
    /// Single throws if no button, or more than one, has this caption.
    /// </summary>
    static void Click(Form f, string text) { f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick(); }

    [Fact] public void ToLocalTime() {
        using (var f = Open()) {
            Box(f,0).Text = "1700000000"; Click(f, "→ 本地时间");
            // 1700000000 is 2023-11-14 22:13:20 UTC, plus eight hours in Shanghai.
            Assert.Equal("2023-11-15 06:13:20", Box(f,1).Text);
            Box(f,0).Text = "abc"; Click(f, "→ 本地时间");
            // Unparsable input must leave the previous result untouched.
            Assert.Equal("2023-11-15 06:13:20", Box(f,1).Text);
            // A 13-digit value must be read as milliseconds, giving the same time.
            Box(f,0).Text = "1700000000000"; Click(f, "→ 本地时间");
            Assert.Equal("2023-11-15 06:13:20", Box(f,1).Text);
        }
    }
    [Fact] public void ToUnix() {
        using (var f = Open()) {
            Box(f,1).Text = "2023-11-15 06:13:20"; Click(f, "→ Unix");
            Assert.Equal("1700000000", Box(f,0).Text);
            // 1.9 seconds past the epoch must be truncated to 1, not rounded.
            Box(f,1).Text = "1970-01-01 08:00:01.9"; Click(f, "→ Unix");
            Assert.Equal("1", Box(f,0).Text);
            Box(f,1).Text = "no date"; Click(f, "→ Unix");
            Assert.Equal("1", Box(f,0).Text);
        }
    }
    [Fact] public void Now() {
        using (var f = Open()) {
            // Reading the clock before and after the click tolerates a second ticking over in
            // between.
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds(); Click(f, "取当前"); long after = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            string ts = Box(f,0).Text;
            Assert.InRange(long.Parse(ts), before, after);
            Click(f, "→ Unix");
            Assert.Equal(ts, Box(f,0).Text);
        }
    }
}

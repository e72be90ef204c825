/*
 * Converts between Unix timestamps in seconds and local date-times in a small fixed-size window.
 * Each conversion button reads one text box, converts through TS or DT, and writes the result into
 * the other box, while the current-time button fills both. Program runs the form on an STA thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

class TsToolGUI : Form {
    TextBox tsBox, dtBox;
    public TsToolGUI() {
        Text = "TsTool · 示例工作室出品"; Width = 470; Height = 260;
        FormBorderStyle = FormBorderStyle.FixedSingle; MaximizeBox = false;
        var banner = new Label { Text = "示例工作室 · Examplesoft 出品", ForeColor = Color.FromArgb(20,100,192), Font = new Font("Microsoft YaHei", 11, FontStyle.Bold), AutoSize = true, Location = new Point(16,12) };
        var l1 = new Label { Text = "Unix 时间戳:", AutoSize = true, Location = new Point(16,54) };
        tsBox = new TextBox { Location = new Point(120, 50), Width = 180 };
        var b1 = new Button { Text = "→ 本地时间", Location = new Point(316,48), Width = 116, Height = 28 };
        var l2 = new Label { Text = "本地时间:", AutoSize = true, Location = new Point(16,98) };
        dtBox = new TextBox { Location = new Point(120, 94), Width = 180 };
        var b2 = new Button { Text = "→ Unix", Location = new Point(316,92), Width = 116, Height = 28 };
        var hint = new Label { Text = "例：1700000000 = 2023-11-15 06:13:20", ForeColor = Color.Gray, AutoSize = true, Location = new Point(16,142) };
        var now = new Button { Text = "取当前", Location = new Point(16,176), Width = 120, Height = 28 };
        Controls.AddRange(new Control[] { banner, l1, tsBox, b1, l2, dtBox, b2, hint, now });
        // Input that does not parse, or lies past DateTime's range, leaves the other field unchanged.
        b1.Click += (s,e) => { long v; if (long.TryParse(tsBox.Text.Trim(), out v)) try { dtBox.Text = DT(v); } catch (ArgumentOutOfRangeException) {} };
        // DateTime.TryParse uses the current culture, and the parsed value, whose kind is
        // unspecified, is treated as local time by ToUniversalTime in TS.
        b2.Click += (s,e) => { DateTime d; if (DateTime.TryParse(dtBox.Text.Trim(), out d)) tsBox.Text = TS(d).ToString(); };
        // Reading DateTime.Now once keeps both boxes showing the same instant.
        now.Click += (s,e) => { var t = DateTime.Now; tsBox.Text = TS(t).ToString(); dtBox.Text = t.ToString("yyyy-MM-dd HH:mm:ss"); };
    }
    /// <summary>
    /// Casting TotalSeconds to long drops the fraction, so a time 90.7 seconds after the epoch
    /// gives 90.
    /// </summary>
    static long TS(DateTime d){ return (long)(d.ToUniversalTime() - new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc)).TotalSeconds; }
    /// <summary>
    /// AddSeconds on the UTC epoch yields a UTC instant, and ToLocalTime shifts it to the machine's
    /// time zone before formatting.
    /// </summary>
    static string DT(long v){ var d=new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc).AddSeconds(v); return d.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"); }
}
static class Program { [STAThread] static void Main(){ Application.EnableVisualStyles(); Application.SetCompatibleTextRenderingDefault(false); Application.Run(new TsToolGUI()); } }

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program through _Main on a thread of its own, as Main does, presses keys
/// through the window's own key path and types into the console.
/// </summary>
public sealed class GameTests : IDisposable
{
    const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
    static readonly Type ProgramType = Type.GetType("_SmallBasicProgram, Game", true);
    static readonly MethodInfo OnKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
    static readonly MethodInfo OnMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);

    readonly StringWriter output = new StringWriter();
    readonly Thread program;
    readonly Form window;

    public GameTests()
    {
        Console.SetOut(output);
        program = new Thread(() => ProgramType.GetMethod("_Main", Static).Invoke(null, null));
        program.SetApartmentState(ApartmentState.STA);
        program.Start();
        while ((window = Application.OpenForms.Cast<Form>().FirstOrDefault()) == null)
        {
            Thread.Sleep(10);
        }
        // Runs once the program has reached its message loop.
        window.Invoke((Action)(() => { }));
    }

    public void Dispose()
    {
        window.Invoke((Action)window.Close);
        program.Join();
    }

    static string Field(string name)
    {
        return ProgramType.GetField(name, Static).GetValue(null).ToString();
    }

    /// <summary>
    /// Presses a key in the window, closes each message box it opens and returns their titles.
    /// </summary>
    List<string> Press(Keys key, string typed = "")
    {
        Console.SetIn(new StringReader(typed));
        var titles = new List<string>();
        var press = window.BeginInvoke((Action)(() => OnKeyDown.Invoke(window, new object[] { new KeyEventArgs(key) })));
        while (!press.IsCompleted)
        {
            window.Invoke((Action)(() =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form != window).ToList())
                {
                    titles.Add(box.Text);
                    box.Close();
                }
            }));
            Thread.Sleep(10);
        }
        window.EndInvoke(press);
        return titles;
    }

    Color Pixel(int x, int y)
    {
        return (Color)window.Invoke((Func<Color>)(() =>
        {
            using (var image = new Bitmap(window.ClientSize.Width, window.ClientSize.Height))
            {
                window.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                return image.GetPixel(x, y);
            }
        }));
    }

    [Fact]
    public void StartOpensTheTitleScreenAndTheFirstKeyStartsTheGame()
    {
        Assert.Equal("Sandbox of Squares - Tela Inicial", window.Text);
        Assert.Equal(new Size(500, 500), window.ClientSize);
        Assert.Empty(Press(Keys.D));
        Assert.Equal("Blue", Field("color"));
        Assert.Equal(Color.Blue.ToArgb(), Pixel(15, 0).ToArgb());
    }
}

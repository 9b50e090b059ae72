/*
 * Tests the game end to end. Each test finds the program type by reflection, starts it on an STA
 * thread and waits until its first form is open and holds a steady 500 x 500. It then calls the
 * protected Control handlers on that form's thread in place of a real keyboard and mouse. Console
 * output is captured once per test instance, and console input is replaced before every press so
 * the settings prompts read the lines typed for that press. State is checked by reading the
 * program's private static fields by name, and drawing by rendering the form into a bitmap.
 * Parallel runs are disabled because the console, Application.OpenForms and the program's statics
 * are shared by the whole process.
 */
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
    /// <summary>
    /// Used to find _Main and the game's private static fields.
    /// </summary>
    const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
    /// <summary>
    /// Passing true makes GetType throw when the Game assembly has no _SmallBasicProgram type, so
    /// every test fails at once with a clear error instead of a null later on.
    /// </summary>
    static readonly Type ProgramType = Type.GetType("_SmallBasicProgram, Game", true);
    /// <summary>
    /// OnKeyDown is protected, so it is reached by reflection; through virtual dispatch this runs
    /// the Canvas override, which sets LastKey and raises KeyDown exactly as a real key press
    /// would.
    /// </summary>
    static readonly MethodInfo OnKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
    static readonly MethodInfo OnMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);

    /// <summary>
    /// xUnit makes a new instance for each test, so this holds only the text written since this
    /// test started.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    readonly Thread program;
    readonly Form window;

    public GameTests()
    {
        // Redirected before the program thread starts, so even the program's first lines land
        // here.
        Console.SetOut(output);
        program = new Thread(() => ProgramType.GetMethod("_Main", Static).Invoke(null, null));
        // STA matches the [STAThread] on Main; Windows Forms windows and message boxes need it.
        program.SetApartmentState(ApartmentState.STA);
        program.Start();
        // OpenForms only lists forms that have been shown, so this loop waits until the program
        // has actually opened its window.
        while ((window = Application.OpenForms.Cast<Form>().FirstOrDefault()) == null)
        {
            Thread.Sleep(10);
        }
        // The window system applies the sizes that _Main sets a little later: wait until the
        // window has kept 500 x 500 for a while.
        for (int tries = 0, steady = 0; tries < 300 && steady < 10; tries++)
        {
            // One wrong size resets the count, so the 10 matches must be consecutive; after 300
            // tries, roughly 3 seconds, the loop gives up and the test carries on anyway.
            steady = window.ClientSize == new Size(500, 500) ? steady + 1 : 0;
            Thread.Sleep(10);
        }
    }

    public void Dispose()
    {
        // Close has to run on the window's own thread; once the window is closed, Join waits for
        // _Main to return on the program thread.
        window.Invoke((Action)window.Close);
        program.Join();
    }

    static string Field(string name)
    {
        // The value is compared as text, so numbers show up as their invariant strings, for
        // example "99".
        return ProgramType.GetField(name, Static).GetValue(null).ToString();
    }

    /// <summary>
    /// Presses a key in the window, closes each message box it opens and returns their titles.
    /// </summary>
    List<string> Press(Keys key, string typed = "")
    {
        // Every press gets fresh input; if a handler reads more lines than were typed,
        // TextWindow.Read returns "" and ReadNumber returns 0.
        Console.SetIn(new StringReader(typed));
        var titles = new List<string>();
        // BeginInvoke rather than Invoke, because the handler may block inside a modal message box
        // and this thread has to stay free to close it.
        var press = window.BeginInvoke((Action)(() => OnKeyDown.Invoke(window, new object[] { new KeyEventArgs(key) })));
        while (!press.IsCompleted)
        {
            // This runs on the window thread; while the handler waits in a modal box, that box's
            // own message loop processes the call. Any open form other than the game window counts
            // as a box.
            window.Invoke((Action)(() =>
            {
                // ToList takes a copy first, because closing a box removes it from OpenForms while
                // the loop is still running.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form != window).ToList())
                {
                    titles.Add(box.Text);
                    box.Close();
                }
            }));
            Thread.Sleep(10);
        }
        // EndInvoke rethrows any exception the handler raised, so an error inside the program
        // fails the test.
        window.EndInvoke(press);
        return titles;
    }

    /// <summary>
    /// DrawToBitmap goes through the form's own painting, which replays every stored drawing, so
    /// this returns what a repaint would show rather than what is on screen.
    /// </summary>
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
        // The first key only leaves the title screen: it opens no box, and the blue rectangle at
        // the origin covers the pixel at (15, 0).
        Assert.Empty(Press(Keys.D));
        Assert.Equal("Blue", Field("color"));
        Assert.Equal(Color.Blue.ToArgb(), Pixel(15, 0).ToArgb());
    }

    [Fact]
    public void WasdMoveTheRectangleByOneStep()
    {
        // The default step is 1: D then S take the rectangle from (0, 0) to (1, 1), and A then W
        // bring it back.
        Press(Keys.D);
        Press(Keys.S);
        Assert.Equal(("1", "1"), (Field("x"), Field("y")));
        Press(Keys.A);
        Press(Keys.W);
        Assert.Equal(("0", "0"), (Field("x"), Field("y")));
    }

    [Fact]
    public void EachWindowEdgeCorrectsThePositionWithAnError()
    {
        // This sets the step to 500. D takes x from 0 to 500, past the edge, and the program
        // answers with Erro and puts x at 99; A then takes it to 99 − 500 and it is put back at 1.
        Press(Keys.ControlKey, "Velocidade\n500\n");
        Assert.Equal(new[] { "Erro" }, Press(Keys.D));
        Assert.Equal("99", Field("x"));
        Assert.Equal(new[] { "Erro" }, Press(Keys.S));
        Assert.Equal("99", Field("y"));
        Assert.Equal(new[] { "Erro" }, Press(Keys.A));
        Assert.Equal("1", Field("x"));
        Assert.Equal(new[] { "Erro" }, Press(Keys.W));
        Assert.Equal("1", Field("y"));
    }

    [Fact]
    public void OilkResizeTheRectangleDownToFloorsOfTwo()
    {
        Press(Keys.O);
        Press(Keys.L);
        Assert.Equal(("31", "31"), (Field("h"), Field("w")));
        Press(Keys.I);
        Press(Keys.K);
        Assert.Equal(("30", "30"), (Field("h"), Field("w")));
        Press(Keys.ControlKey, "Velocidade\n100\n");
        Assert.Equal(new[] { "Erro" }, Press(Keys.I));
        Assert.Equal(new[] { "Erro" }, Press(Keys.K));
        Assert.Equal(("2", "2"), (Field("h"), Field("w")));
    }

    [Fact]
    public void EAndQCycleTheTenColoursBothWays()
    {
        // Q from Blue gives Cyan and E from Cyan gives Blue, so Cyan sits just before Blue in the
        // cycle.
        Press(Keys.E);
        Assert.Equal("Green", Field("color"));
        Press(Keys.Q);
        Assert.Equal("Blue", Field("color"));
        Press(Keys.Q);
        Assert.Equal("Cyan", Field("color"));
        Press(Keys.E);
        Assert.Equal("Blue", Field("color"));
    }

    [Fact]
    public void MAndNChangeThePenThicknessDownToOne()
    {
        // f starts at 2: M makes it 3 and two N presses take it down to 1 with no box; a third N
        // leaves it at 1 and shows Erro.
        Press(Keys.M);
        Assert.Equal("3", Field("f"));
        Assert.Empty(Press(Keys.N));
        Assert.Empty(Press(Keys.N));
        Assert.Equal(new[] { "Erro" }, Press(Keys.N));
        Assert.Equal("1", Field("f"));
    }

    [Fact]
    public void ZTogglesWindowEditModeWhereOilkResizeTheWindow()
    {
        // In window edit mode O and L enlarge the window from 500 to 510 and leave h and w alone;
        // once Z is pressed again, O changes h and ht stays at 510.
        Press(Keys.Z);
        Press(Keys.O);
        Press(Keys.L);
        Assert.Equal(new Size(510, 510), window.ClientSize);
        Assert.Equal(("30", "30"), (Field("h"), Field("w")));
        Press(Keys.Z);
        Press(Keys.O);
        Assert.Equal(("31", "510"), (Field("h"), Field("ht")));
    }

    [Fact]
    public void AWindowUnder100IsSetTo110WithAnError()
    {
        // 40 K presses take the width from 500 down to 100 with no box; the next press gives 90,
        // which is under 100, so the width is set to 110 with Erro.
        Press(Keys.Z);
        for (var width = 490; width > 90; width -= 10)
        {
            Assert.Empty(Press(Keys.K));
        }
        Assert.Equal(new[] { "Erro" }, Press(Keys.K));
        Assert.Equal("110", Field("wt"));
    }

    [Fact]
    public void SpaceStampsUpToSevenOnScreenAndBackDeletesThem()
    {
        // Six stamps each show Atenção; the seventh shows Erro and is refused, so x6 still holds
        // 0, the x at which the sixth stamp was made.
        Assert.Equal(new[] { "Erro" }, Press(Keys.Back));
        for (var stamp = 1; stamp <= 6; stamp++)
        {
            Assert.Equal(new[] { "Atenção" }, Press(Keys.Space));
        }
        Press(Keys.D);
        Assert.Equal(new[] { "Erro" }, Press(Keys.Space));
        Assert.Equal("0", Field("x6"));
        Assert.Equal(new[] { "Atenção" }, Press(Keys.Back));
        Assert.Equal("1", Field("q"));
    }

    [Fact]
    public void TheStatusSeparatorIsDrawnInTheDetailColourOutsideWindowEditMode()
    {
        // (250, 435) lies on the status separator: it is black, the detail colour, in normal mode
        // and white, the background, in window edit mode.
        Press(Keys.D);
        Assert.Equal(Color.Black.ToArgb(), Pixel(250, 435).ToArgb());
        Press(Keys.Z);
        Assert.Equal(Color.White.ToArgb(), Pixel(250, 435).ToArgb());
    }

    [Fact]
    public void SettingsListTheOptionsAndRejectAnUnknownOne()
    {
        // The trailing empty line answers the prompt that waits after the text is printed.
        Press(Keys.ControlKey, "Ver Opções\n\n");
        Assert.Contains("Mudar Teclas - permite", output.ToString());
        Press(Keys.ControlKey, "Velocidad\n\n");
        Assert.Contains("Digitou Errado", output.ToString());
    }

    [Fact]
    public void SpeedIsAskedAgainUntilANumberIsTypedAndBecomesTheStep()
    {
        // "rápido" is not a number, so the prompt asks again, and 20 becomes the step, taking x
        // from 0 to 20.
        Press(Keys.ControlKey, "Velocidade\nrápido\n20\n");
        Press(Keys.D);
        Assert.Equal("20", Field("x"));
    }

    [Fact]
    public void EachActionIsReboundByTheNameTheListShows()
    {
        // The list printed before the changes still shows the old keys; each action name is
        // followed by its new key, and Fechar ends the dialog.
        Press(Keys.ControlKey, "Mudar Teclas\nPara esquerda\nJ\nDeletar Quadriláteros\nX\nLigar/Desligar Modo Editar Tela\nC\nFechar\n");
        var shown = output.ToString();
        Assert.Contains("Para esquerda = A", shown);
        Assert.Contains("Deletar Quadriláteros = Back", shown);
        Assert.Contains("Ligar/Desligar Modo Editar Tela = Z", shown);
        Assert.Equal(("X", "C"), (Field("deletarquadrilatero"), Field("ligaroudesligarmodtela")));
        Press(Keys.D);
        Press(Keys.D);
        // D D makes x 2 and J, now bound to left, makes it 1; A no longer moves the rectangle.
        Press(Keys.J);
        Assert.Equal("1", Field("x"));
        Press(Keys.A);
        Assert.Equal("1", Field("x"));
    }

    [Fact]
    public void FundoSetsTheBackgroundAndDetailColours()
    {
        Press(Keys.ControlKey, "Fundo\nCor do Fundo\nRed\n\nMudar Detalhes\nGreen\n\nFechar\n");
        // (250, 200) shows the background and (250, 435) the separator in the detail colour.
        Assert.Equal(Color.Red.ToArgb(), Pixel(250, 200).ToArgb());
        Assert.Equal(Color.Green.ToArgb(), Pixel(250, 435).ToArgb());
    }

    [Fact]
    public void RestartRestoresSpeedKeysAndColours()
    {
        Press(Keys.ControlKey, "Velocidade\n5\n");
        Press(Keys.ControlKey, "Mudar Teclas\nPara direita\nJ\nFechar\n");
        Press(Keys.ControlKey, "Fundo\nCor do Fundo\nRed\n\nFechar\n");
        // After Reiniciar, a single D moves x to 1, which shows that both the step of 1 and D as
        // the right key are back.
        Press(Keys.ControlKey, "Reiniciar\n\n");
        Assert.Equal("White", Field("corfundo"));
        Press(Keys.D);
        Assert.Equal("1", Field("x"));
    }

    [Fact]
    public void TheTutorialShowsItsPagesOneEnterEach()
    {
        // Nine Enters page through the whole tutorial; the checks make sure the window-mode page
        // pairs L with increasing the width and K with decreasing it.
        Press(Keys.P, string.Concat(Enumerable.Repeat("\n", 9)));
        var shown = output.ToString();
        Assert.Contains("Este é o fim desse tutorial", shown);
        var windowPage = shown.Substring(shown.IndexOf("modo editar janela"));
        Assert.StartsWith("L - Aumentar largura", windowPage.Substring(windowPage.IndexOf("L - ")));
        Assert.StartsWith("K - Diminuir largura", windowPage.Substring(windowPage.IndexOf("K - ")));
    }

    [Fact]
    public void TheEraserPaintsBackgroundUnderTheMouseUntilTheNextRedraw()
    {
        Assert.Equal(new[] { "Aviso" }, Press(Keys.B));
        // A mouse move to (30, 15) erases over the blue rectangle; the second B redraws
        // everything, and the pixel turns blue again.
        window.Invoke((Action)(() => OnMouseMove.Invoke(window, new object[] { new MouseEventArgs(MouseButtons.None, 0, 30, 15, 0) })));
        Assert.Equal(Color.White.ToArgb(), Pixel(30, 15).ToArgb());
        Assert.Equal(new[] { "Aviso" }, Press(Keys.B));
        Assert.Equal(Color.Blue.ToArgb(), Pixel(30, 15).ToArgb());
    }

    [Fact]
    public void WhileErasingAAndSSizeTheEraserDownToOneAndWasdDoNotMove()
    {
        Press(Keys.B);
        Press(Keys.D);
        Press(Keys.W);
        Press(Keys.A);
        // While erasing, D, W and A leave the rectangle at (0, 0), and A grows the eraser to 11.
        Assert.Equal(("0", "0", "11"), (Field("x"), Field("y"), Field("wellipse")));
        for (var size = 10; size >= 1; size--)
        {
            Assert.Empty(Press(Keys.S));
        }
        // Ten S presses take the eraser from 11 down to 1; the eleventh leaves it at 1 and shows
        // Erro.
        Assert.Equal(new[] { "Erro" }, Press(Keys.S));
        Assert.Equal(("1", "1"), (Field("wellipse"), Field("hellipse")));
        Press(Keys.B);
        Press(Keys.D);
        Assert.Equal("1", Field("x"));
    }
}

/*
 * A keyboard-driven drawing toy built on the Small Basic library: a title screen waits for any
 * key, and from then on every key press runs exeprogram, which clears the graphics window, applies
 * the key to the shared static fields, clamps them, and redraws the live rectangle, up to six
 * stored copies and a status strip at the bottom. All state lives in static Primitive fields.
 * Flags hold the strings "Yes" and "Not", and key bindings hold key-name strings compared against
 * GraphicsWindow.LastKey. A settings dialog and a tutorial run inside the same handler through
 * blocking TextWindow reads. An eraser mode hooks borracha to mouse movement to paint
 * background-colored circles, which last only until the next key press clears the window.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

sealed class _SmallBasicProgram
{
    /// <summary>
    /// Target window width and height in pixels. In screen-edit mode the height and width keys
    /// change them in steps of 10 and push them to GraphicsWindow. A floor check in exeprogram
    /// resets either one to 110 when it drops under 100.
    /// </summary>
    static Primitive wt;
    static Primitive ht;
    /// <summary>
    /// Set to "Not" each time the settings dialog opens and to "Yes" by whichever option branch
    /// matches the typed text. If it is still "Not" after all branches have been tested, the
    /// unrecognized-input page is shown.
    /// </summary>
    static Primitive digitoucerto;
    /// <summary>
    /// Eraser-mode flag. While it is "Yes", exeprogram reads only B, A and S, and borracha paints
    /// on mouse movement.
    /// </summary>
    static Primitive modborracha;
    /// <summary>
    /// Screen-edit flag. While it is "Yes", the height and width keys resize the window instead of
    /// the live rectangle.
    /// </summary>
    static Primitive modtela;
    /// <summary>
    /// Background color name. It is applied to GraphicsWindow.BackgroundColor and is also the fill
    /// color borracha paints with, so erased spots match the background.
    /// </summary>
    static Primitive corfundo;
    /// <summary>
    /// Color used for the status strip: the separator line and its text are drawn with this as both
    /// pen and brush color.
    /// </summary>
    static Primitive cordetalhes;
    /// <summary>
    /// Eraser diameter in pixels together with hellipse. Every shown change adds to, subtracts from
    /// or sets both fields together, so the eraser stays a circle.
    /// </summary>
    static Primitive wellipse;
    static Primitive hellipse;
    /// <summary>
    /// Step in pixels for moving the live rectangle and for resizing it. It is set from the
    /// Velocidade settings option and does not affect the window-resize step of 10.
    /// </summary>
    static Primitive pxporclique;
    /// <summary>
    /// From here to startconfiguracoes each field holds the key name that must equal
    /// GraphicsWindow.LastKey for its action. A binding typed in settings only works if it matches
    /// the name LastKey reports, such as "Space", "Back" or "LeftCtrl".
    /// </summary>
    static Primitive cima;
    static Primitive baixo;
    static Primitive esquerda;
    static Primitive direita;
    static Primitive aumentah;
    static Primitive diminueh;
    static Primitive aumentaw;
    static Primitive diminuew;
    static Primitive aumentarf;
    static Primitive diminuef;
    static Primitive trascor;
    static Primitive frentecor;
    static Primitive ligaroudesligarmodtela;
    static Primitive copiarquadrilatero;
    static Primitive deletarquadrilatero;
    static Primitive starttutorial;
    static Primitive startconfiguracoes;
    /// <summary>
    /// Number of rectangles on screen, counting the live one, kept between 1 and 7. Stored slot k
    /// is drawn only while q is greater than k.
    /// </summary>
    static Primitive q;
    /// <summary>
    /// Current pen color name of the live rectangle. On every key press in normal mode it is chosen
    /// from numbercolor, which runs from 1 to 10.
    /// </summary>
    static Primitive color;
    static Primitive numbercolor;
    /// <summary>
    /// Position, size and pen width of the live rectangle: x, y, h, w and f.
    /// </summary>
    static Primitive x;
    static Primitive y;
    static Primitive h;
    static Primitive w;
    static Primitive f;
    /// <summary>
    /// Text typed at the settings prompt. It must equal one of the option names to be handled.
    /// </summary>
    static Primitive opção;
    /// <summary>
    /// Loop flag for the Mudar Teclas page. It stays "Yes" until "Fechar" is typed.
    /// </summary>
    static Primitive repetirmudarteclas;
    /// <summary>
    /// Action name typed inside the Mudar Teclas loop.
    /// </summary>
    static Primitive eventotecla;
    /// <summary>
    /// Loop flag and typed choice for the Fundo page, which stays open until "Fechar".
    /// </summary>
    static Primitive fecharfundo;
    static Primitive modfundo;
    /// <summary>
    /// Six snapshot slots, one per group of f, x, y, w, h and color. Slot k is filled when the copy
    /// key raises q to k+1. A delete only lowers q, so a slot keeps its values until a later copy
    /// reaches the same q again.
    /// </summary>
    static Primitive f1;
    static Primitive x1;
    static Primitive y1;
    static Primitive w1;
    static Primitive h1;
    static Primitive color1;
    static Primitive f2;
    static Primitive x2;
    static Primitive y2;
    static Primitive w2;
    static Primitive h2;
    static Primitive color2;
    static Primitive f3;
    static Primitive x3;
    static Primitive y3;
    static Primitive w3;
    static Primitive h3;
    static Primitive color3;
    static Primitive f4;
    static Primitive x4;
    static Primitive y4;
    static Primitive w4;
    static Primitive h4;
    static Primitive color4;
    static Primitive f5;
    static Primitive x5;
    static Primitive y5;
    static Primitive w5;
    static Primitive h5;
    static Primitive color5;
    static Primitive f6;
    static Primitive x6;
    static Primitive y6;
    static Primitive w6;
    static Primitive h6;
    static Primitive color6;
    /// <summary>
    /// Eraser radius, computed only to show the eraser area in the status strip.
    /// </summary>
    static Primitive raio;
    
    /// <summary>
    /// Shows the title screen and hooks exeprogram to KeyDown, then assigns every default and
    /// applies the 500 by 500 window size. After this method the key handler drives the program.
    /// The bindings, speed and colors set here are the same values the Reiniciar settings option
    /// restores.
    /// </summary>
    internal static void _Main()
    {
        SmallBasicApplication.BeginProgram();
        GraphicsWindow.Show();
        GraphicsWindow.CanResize = "False";
        GraphicsWindow.Title = "Sandbox of Squares - Tela Inicial";
        GraphicsWindow.Width = wt;
        GraphicsWindow.Height = ht;
        Sound.PlayChime();
        GraphicsWindow.FontSize = 40;
        GraphicsWindow.DrawText(30, 100, "Sandbox of");
        GraphicsWindow.FontSize = 32;
        GraphicsWindow.DrawText(30, 145, "Squares");
        GraphicsWindow.FontSize = 9;
        GraphicsWindow.DrawText(30, 320, "Clique em qualquer tecla para iniciar");
        // From here on, every key press goes through exeprogram, including the one that leaves the
        // title screen. That first key is also interpreted, so a bound key acts at once.
        GraphicsWindow.KeyDown += exeprogram;
        modborracha = "Not";
        modtela = "Not";
        wt = 500;
        ht = 500;
        corfundo = "White";
        cordetalhes = "Black";
        wellipse = 10;
        hellipse = 10;
        pxporclique = 1;
        cima = "W";
        baixo = "S";
        esquerda = "A";
        direita = "D";
        aumentah = "O";
        diminueh = "I";
        aumentaw = "L";
        diminuew = "K";
        aumentarf = "M";
        diminuef = "N";
        trascor = "Q";
        frentecor = "E";
        ligaroudesligarmodtela = "Z";
        copiarquadrilatero = "Space";
        deletarquadrilatero = "Back";
        starttutorial = "P";
        startconfiguracoes = "LeftCtrl";
        // q starts at 1, meaning only the live rectangle exists and no slot is drawn.
        q = 1;
        // This Black lasts only until the first key press. On that press the numbercolor mapping
        // runs with value 1 and sets Blue.
        color = "Black";
        numbercolor = 1;
        x = 0;
        y = 0;
        h = 30;
        w = 30;
        f = 2;
        // Applies the default size now that wt and ht hold 500.
        GraphicsWindow.Width = wt;
        GraphicsWindow.Height = ht;
        TextWindow.PauseIfVisible();
        SmallBasicApplication.EndProgram();
    }
    
    /// <summary>
    /// Key handler and the whole game loop. It clears the window, then applies the pressed key
    /// according to the eraser and screen-edit flags, then clamps position, sizes, thickness and
    /// window size. Only after that does it handle the copy and delete keys and redraw everything.
    /// Because the clamps run before the copy, a stored slot never receives an out-of-range
    /// position or size from the same press.
    /// </summary>
    internal static void exeprogram()
    {
        // Clearing first wipes everything, eraser paint included, so each press redraws the whole
        // scene from the fields. This is also why eraser marks vanish as soon as any key is
        // pressed.
        GraphicsWindow.Clear();
        // Normal mode handles movement, size, color, thickness, the screen-edit toggle, settings,
        // the tutorial and turning the eraser on. In eraser mode only the else branch runs, so A
        // and S resize the eraser instead of moving the rectangle.
        if ((modborracha == "Not"))
        {
            // Screen y grows downward, so the up key subtracts from y and the down key adds to it.
            // Example: with pxporclique 5 and x 0, pressing D gives x 5.
            if ((GraphicsWindow.LastKey == direita))
            {
                x += pxporclique;
                GraphicsWindow.Clear();
            }
            if ((GraphicsWindow.LastKey == esquerda))
            {
                x -= pxporclique;
                GraphicsWindow.Clear();
            }
            if ((GraphicsWindow.LastKey == cima))
            {
                y -= pxporclique;
                GraphicsWindow.Clear();
            }
            if ((GraphicsWindow.LastKey == baixo))
            {
                y += pxporclique;
                GraphicsWindow.Clear();
            }
            // These keys resize the rectangle only while screen edit is off. The same keys are
            // tested again further down to resize the window when it is on.
            if ((modtela == "Not"))
            {
                if ((GraphicsWindow.LastKey == diminueh))
                {
                    h -= pxporclique;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == aumentah))
                {
                    h += pxporclique;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == diminuew))
                {
                    w -= pxporclique;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == aumentaw))
                {
                    w += pxporclique;
                    GraphicsWindow.Clear();
                }
            }
            // The next and previous color keys step numbercolor, and the two checks below wrap it
            // into 1..10. Example: at 10, pressing E gives 11, which wraps to 1 (Blue). At 1,
            // pressing Q gives 0, which wraps to 10 (Cyan).
            if ((GraphicsWindow.LastKey == frentecor))
            {
                numbercolor += 1;
                GraphicsWindow.Clear();
            }
            if ((GraphicsWindow.LastKey == trascor))
            {
                numbercolor -= 1;
                GraphicsWindow.Clear();
            }
            if ((numbercolor < 1))
            {
                numbercolor = 10;
            }
            if ((numbercolor > 10))
            {
                numbercolor = 1;
            }
            // The mapping runs on every press in normal mode, so color always follows numbercolor,
            // whichever key was pressed.
            if ((numbercolor == 1))
            {
                color = "Blue";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 2))
            {
                color = "Green";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 3))
            {
                color = "Yellow";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 4))
            {
                color = "Red";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 5))
            {
                color = "Black";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 6))
            {
                color = "Gray";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 7))
            {
                color = "DarkGreen";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 8))
            {
                color = "White";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 9))
            {
                color = "Magenta";
                GraphicsWindow.Clear();
            }
            if ((numbercolor == 10))
            {
                color = "Cyan";
                GraphicsWindow.Clear();
            }
            // Thickness steps by 1, independent of pxporclique. The floor of 1 is enforced further
            // down.
            if ((GraphicsWindow.LastKey == aumentarf))
            {
                f += 1;
                GraphicsWindow.Clear();
            }
            if ((GraphicsWindow.LastKey == diminuef))
            {
                f -= 1;
                GraphicsWindow.Clear();
            }
            // The toggle runs after the rectangle-size block and before the window-resize block.
            // So the press that turns the mode on changes nothing else, and the block below
            // already sees the new flag on that same press.
            if ((GraphicsWindow.LastKey == ligaroudesligarmodtela))
            {
                if ((modtela == "Yes"))
                {
                    modtela = "Not";
                }
                else
                {
                    modtela = "Yes";
                }
            }
            if ((modtela == "Yes"))
            {
                if ((GraphicsWindow.LastKey == diminueh))
                {
                    ht -= 10;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == aumentah))
                {
                    ht += 10;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == diminuew))
                {
                    wt -= 10;
                    GraphicsWindow.Clear();
                }
                if ((GraphicsWindow.LastKey == aumentaw))
                {
                    wt += 10;
                    GraphicsWindow.Clear();
                }
                // The new size is applied here, before the minimum checks further down run. Those
                // checks apply a corrected size to the window themselves.
                GraphicsWindow.Height = ht;
                GraphicsWindow.Width = wt;
            }
            // Settings dialog. Every TextWindow.Read blocks this handler until Enter is pressed.
            // The graphics window is redrawn only after the dialog ends, at the end of this same
            // call.
            if ((GraphicsWindow.LastKey == startconfiguracoes))
            {
                digitoucerto = "Not";
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Cofigurações -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Seja bem-vindo(a) as Cofigurações do Programa");
                TextWindow.WriteLine("Escreva abaixo o que deseja mudar, digite Ver Opções para ver as opções.");
                // The typed text is compared with each option name in turn. A text that matches
                // none leaves digitoucerto at "Not" and ends in the error page.
                opção = TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                if ((opção == "Ver Opções"))
                {
                    digitoucerto = "Yes";
                    TextWindow.WriteLine("As opções que você pode mudar são:");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Ver Opções - permite que você veja as opções");
                    TextWindow.WriteLine("Velocidade - permite que seus quadriláteros andem mais rápido (ou mais devagar)");
                    TextWindow.WriteLine("Mudar Teclas - permite personalizar as teclas que você usa para gerar ação");
                    TextWindow.WriteLine("Fundo - permite customizar o fundo");
                    TextWindow.WriteLine("Reiniciar - reiniciar todas as configurações");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Clique enter para prosseguir");
                    TextWindow.Read();
                    TextWindow.Clear();
                    TextWindow.Hide();
                }
                // The number is stored as read. It changes the step for movement and rectangle
                // size on later presses.
                if ((opção == "Velocidade"))
                {
                    digitoucerto = "Yes";
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("- Configurações / Velocidade -");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("A Velocidade atual é de " + pxporclique + " por clique");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Insira a quantidade desejada de PXs por clique, mas atenção ele não pode ser um valor decimal");
                    TextWindow.WriteLine(" ");
                    pxporclique = TextWindow.ReadNumber();
                    TextWindow.WriteLine(" ");
                    TextWindow.Clear();
                    TextWindow.Hide();
                }
                // The page lists the current bindings, reads an action name, and repeats until
                // "Fechar" is typed. An unknown name just shows the list again. A key may be given
                // to more than one action. Each action is a separate if on LastKey, so every
                // action bound to the pressed key runs.
                if ((opção == "Mudar Teclas"))
                {
                    digitoucerto = "Yes";
                    repetirmudarteclas = "Yes";
                    while ((repetirmudarteclas == "Yes"))
                    {
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("- Configurações / Mudar Teclas -");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Estas são as ações das teclas no programa");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Para cima = " + cima);
                        TextWindow.WriteLine("Para baixo = " + baixo);
                        TextWindow.WriteLine("Para esquerda = " + esquerda);
                        TextWindow.WriteLine("Para direita = " + direita);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Aumentar Altura = " + aumentah);
                        TextWindow.WriteLine("Diminuir Altura = " + diminueh);
                        TextWindow.WriteLine("Aumentar Largura = " + aumentaw);
                        TextWindow.WriteLine("Diminuir Largura = " + diminuew);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Aumentar Espessura = " + aumentarf);
                        TextWindow.WriteLine("Diminuir Espessura = " + diminuef);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Próxima Cor = " + frentecor);
                        TextWindow.WriteLine("Cor Anterior = " + trascor);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Criar Quadrilátero = " + copiarquadrilatero);
                        TextWindow.WriteLine("Deletar Quadriláteros = " + deletarquadrilatero);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Ligar/Desligar Modo Editar Tela = " + ligaroudesligarmodtela);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Iniciar Tutorial = " + starttutorial);
                        TextWindow.WriteLine("Iniciar Configurações = " + startconfiguracoes);
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("-------------------------------------");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Digite o nome da ação que queira modificar a tecla de evento");
                        TextWindow.WriteLine("Ou se quiser fechar as configurações digite Fechar");
                        TextWindow.WriteLine(" ");
                        eventotecla = TextWindow.Read();
                        TextWindow.WriteLine(" ");
                        TextWindow.Clear();

                        // Each branch stores the typed text as the new key name for its action,
                        // with no change to the text.
                        if ((eventotecla == "Para cima"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Para cima -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            cima = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Para baixo"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Para baixo -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            baixo = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Para esquerda"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Para esquerda -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            esquerda = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Para direita"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Para direita -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            direita = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Aumentar Altura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Aumentar Altura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            aumentah = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                            
                        }
                        if ((eventotecla == "Diminuir Altura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Diminuir Altura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            diminueh = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Aumentar Largura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Aumentar largura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            aumentaw = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Diminuir Largura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Diminuir Largura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            diminuew = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Aumentar Espessura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Aumentar Espessura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            aumentarf = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Diminuir Espessura"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Diminuir Espessura -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            diminuef = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                            
                        }
                        if ((eventotecla == "Próxima Cor"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Próxima Cor -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            frentecor = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Cor Anterior"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Cor Anterior -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            trascor = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        
                        if ((eventotecla == "Ligar/Desligar Modo Editar Tela"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Ligar/Desligar Modo Editar Tela -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            ligaroudesligarmodtela = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Criar Quadrilátero"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Criar Quadrilátero -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            copiarquadrilatero = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Deletar Quadriláteros"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Deletar Quadriláteros -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            deletarquadrilatero = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Iniciar Tutorial"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Iniciar Tutorial -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            starttutorial = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((eventotecla == "Iniciar Configurações"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Mudar Teclas / Iniciar Configurações -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite o nome da tecla que iniciará essa ação:");
                            startconfiguracoes = TextWindow.Read();
                            TextWindow.WriteLine(" ");
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }


                        if ((eventotecla == "Fechar"))
                        {
                            TextWindow.Clear();
                            TextWindow.Hide();
                            repetirmudarteclas = "Not";
                        }
                    }
                }



                // Background page. It loops until "Fechar" is typed, so both colors can be changed
                // in one visit.
                if ((opção == "Fundo"))
                {
                    digitoucerto = "Yes";
                    fecharfundo = "Not";
                    while ((fecharfundo == "Not"))
                    {
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("- Configurações / Fundo -");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Customize o fundo da tela com essa configuração, apenas digite uma das opções abaixo:");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("- Digite Cor do Fundo para mudar a cor do fundo");
                        TextWindow.WriteLine("- Digite Mudar Detalhes para customizar os detalhes inferiores");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("Para sair apenas digite:");
                        TextWindow.WriteLine(" ");
                        TextWindow.WriteLine("- Fechar");
                        TextWindow.WriteLine(" ");
                        modfundo = TextWindow.Read();

                        TextWindow.Clear();
                        // The typed name is applied to the window background as soon as the page
                        // ends. It also becomes the eraser's fill color.
                        if ((modfundo == "Cor do Fundo"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Fundo / Cor do Fundo -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("As cores disponiveis são:");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Red = Vermelho");
                            TextWindow.WriteLine("Yellow = Amarelo");
                            TextWindow.WriteLine("Blue = Azul");
                            TextWindow.WriteLine("Green = Verde");
                            TextWindow.WriteLine("Magenta = Magenta");
                            TextWindow.WriteLine("Cyan = Ciano");
                            TextWindow.WriteLine("Gray = Cinza");
                            TextWindow.WriteLine("White = Branco");
                            TextWindow.WriteLine("DarkRed = Vermelho Escuro");
                            TextWindow.WriteLine("DarkYellow = Amarelo Escuro");
                            TextWindow.WriteLine("DarkBlue = Azul Escuro");
                            TextWindow.WriteLine("DarkGreen = Verde Escuro");
                            TextWindow.WriteLine("DarkGray = Cinza Escuro");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("----------------");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite a cor desejada em sua forma em Inglês como está na lista:");
                            corfundo = TextWindow.Read();
                            TextWindow.Clear();
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Fundo / Cor do Fundo / " + corfundo + " -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("A Cor desejada é " + corfundo + ", avisando que se ela não estiver na lista de cores, o programa deve apresentar erros.");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Clique em Enter para prosseguir");
                            TextWindow.Read();
                            TextWindow.Clear();
                            TextWindow.Hide();
                            GraphicsWindow.BackgroundColor = corfundo;
                        }
                        // Only stores the name. It takes effect when the status strip is drawn at
                        // the end of this call.
                        if ((modfundo == "Mudar Detalhes"))
                        {
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Fundo / Mudar Detalhes -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("As cores disponiveis são:");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Red = Vermelho");
                            TextWindow.WriteLine("Yellow = Amarelo");
                            TextWindow.WriteLine("Blue = Azul");
                            TextWindow.WriteLine("Green = Verde");
                            TextWindow.WriteLine("Magenta = Magenta");
                            TextWindow.WriteLine("Cyan = Ciano");
                            TextWindow.WriteLine("Gray = Cinza");
                            TextWindow.WriteLine("White = Branco");
                            TextWindow.WriteLine("DarkRed = Vermelho Escuro");
                            TextWindow.WriteLine("DarkYellow = Amarelo Escuro");
                            TextWindow.WriteLine("DarkBlue = Azul Escuro");
                            TextWindow.WriteLine("DarkGreen = Verde Escuro");
                            TextWindow.WriteLine("DarkGray = Cinza Escuro");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("----------------");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Digite a cor desejada em sua forma em Inglês como está na lista:");
                            cordetalhes = TextWindow.Read();
                            TextWindow.Clear();
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("- Configurações / Fundo / Cor do Fundo / " + cordetalhes + " -");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("A Cor desejada é " + cordetalhes + ", avisando que se ela não estiver na lista de cores, o programa deve apresentar erros.");
                            TextWindow.WriteLine(" ");
                            TextWindow.WriteLine("Clique em Enter para prosseguir");
                            TextWindow.Read();
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                        if ((modfundo == "Fechar"))
                        {
                            fecharfundo = "Yes";
                            TextWindow.Clear();
                            TextWindow.Hide();
                        }
                    }
                }
                // Restores speed, key bindings and both colors to the values set in _Main. It
                // leaves the rectangle position, size, thickness and color, q and the slots, the
                // eraser size, the window size and both mode flags as they are.
                if ((opção == "Reiniciar"))
                {
                    digitoucerto = "Yes";
                    pxporclique = 1;
                    cima = "W";
                    baixo = "S";
                    esquerda = "A";
                    direita = "D";
                    aumentah = "O";
                    diminueh = "I";
                    aumentaw = "L";
                    diminuew = "K";
                    aumentarf = "M";
                    diminuef = "N";
                    trascor = "Q";
                    frentecor = "E";
                    ligaroudesligarmodtela = "Z";
                    copiarquadrilatero = "Space";
                    deletarquadrilatero = "Back";
                    starttutorial = "P";
                    startconfiguracoes = "LeftCtrl";
                    corfundo = "White";
                    GraphicsWindow.BackgroundColor = corfundo;
                    cordetalhes = "Black";
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("- Configurações / Reiniciar -");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Todas as opções foram reiniciadas com sucesso!");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Digite enter para prosseguir...");
                    TextWindow.Read();
                    TextWindow.Clear();
                    TextWindow.Hide();
                }

                // Reached only when no option above matched.
                if ((digitoucerto == "Not"))
                {
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("- Configurações / Erro / Digitou Errado -");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Infelismente não entendemos o que digitou, busque digitar exatamente como está na lista de Ver Opções.");
                    TextWindow.WriteLine("[Você está saindo das configurações]");
                    TextWindow.WriteLine(" ");
                    TextWindow.WriteLine("Clique enter para prosseguir...");
                    TextWindow.Read();
                    TextWindow.Clear();
                    TextWindow.Hide();
                }
            }
            // Tutorial, shown page by page with a blocking Read between pages. The key names in
            // these pages are fixed text and are not read from the binding fields.
            if ((GraphicsWindow.LastKey == starttutorial))
            {
                TextWindow.Title = "Tutorial de Sandbox of Squares";
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Seja bem-vindo(a) ao tutorial de Sandbox of Squares");
                TextWindow.WriteLine("Onde você pode manipular quadrados de retângulos");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Para mover seu quadrilátero clique em:");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("W - Para cima");
                TextWindow.WriteLine("S - Para baixo");
                TextWindow.WriteLine("A - Para esquerda");
                TextWindow.WriteLine("D - Para direita");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Para manipular a altura e a largura de seu quadrilátero clique em:");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("O - Aumentar altura");
                TextWindow.WriteLine("I - Diminuir altura");
                TextWindow.WriteLine("L - Aumentar largura");
                TextWindow.WriteLine("K - Diminuir largura");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Para mudar a cor de seu quadrilátero clique em Q e E");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique em Space para criar outro quadrilátero");
                TextWindow.WriteLine("Mas, você só pode ter 7 quadriláteros na tela");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique em Back para deletar seus quadriláteros");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Também tem o modo editar janela, ativado ao clicar em Z");
                TextWindow.WriteLine("Esse modo permite você mudar o tamanho de altura e largura clicando em:");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("O - Aumentar altura");
                TextWindow.WriteLine("I - Diminuir altura");
                TextWindow.WriteLine("L - Aumentar largura");
                TextWindow.WriteLine("K - Diminuir largura");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Desative o modo clicando novamente em Z");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Além de tudo isso, há como mudar a espessura da linha clicando em N e M");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("E, clicando em Ctrl você abre as configurações, onde pode mudar muitas coisas");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Apague com mais cuidado com o modo Borracha, clicando em B para ligar e clicando denovo para desligar");
                TextWindow.WriteLine("Aumente a espessura da borracha clicando em A e diminuindo a mesma clicando em S");
                TextWindow.WriteLine("Desfaça a borracha mechendo o seu quadrilátero");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Clear();
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("- Tutorial -");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Este é o fim desse tutorial, agora clique em enter para jogar");
                TextWindow.WriteLine(" ");
                TextWindow.WriteLine("Clique enter para prosseguir");
                TextWindow.Read();
                TextWindow.Hide();
            }
            // Turns the eraser on and hooks borracha to mouse movement. The B key is fixed here
            // and cannot be rebound.
            if ((GraphicsWindow.LastKey == "B"))
            {
                GraphicsWindow.ShowMessage("Modo Borracha Ligado", "Aviso");
                GraphicsWindow.MouseMove += borracha;
                modborracha = "Yes";
            }
        }
        else
        {
            // Turning the eraser off only resets the flag. borracha tests the flag itself, so it
            // paints nothing while the flag is "Not".
            if ((GraphicsWindow.LastKey == "B"))
            {
                modborracha = "Not";
                GraphicsWindow.ShowMessage("Modo Borracha Desligado", "Aviso");
            }
            // A and S change both eraser dimensions by 1. The floor check below keeps them at 1 or
            // more.
            if ((GraphicsWindow.LastKey == "A"))
            {
                wellipse += 1;
                hellipse += 1;
            }
            if ((GraphicsWindow.LastKey == "S"))
            {
                wellipse -= 1;
                hellipse -= 1;
            }
        }
        // The clamps run in both modes and show a modal message when they fire. The right-edge
        // test keeps the whole rectangle inside the window. Example: with Width 500 and w 30, any
        // x above 470 is reset to 99.
        if ((x < 0))
        {
            x = 1;
            GraphicsWindow.ShowMessage("Opa, não saia da janela", "Erro");
        }
        if ((x > (GraphicsWindow.Width - w)))
        {
            x = 99;
            GraphicsWindow.ShowMessage("Opa, não saia da janela", "Erro");
        }
        if ((y < 0))
        {
            y = 1;
            GraphicsWindow.ShowMessage("Opa, não saia da janela", "Erro");
        }
        // The bottom 65 pixels are kept for the status strip, whose separator line sits at Height
        // - 65. Example: with Height 500 and h 30, any y above 405 is reset to 99.
        if ((y > (GraphicsWindow.Height - 65 - h)))
        {
            y = 99;
            GraphicsWindow.ShowMessage("Opa, não saia da janela", "Erro");
        }
        // Floors for the rectangle: height and width stay at 2 or more, and thickness at 1 or
        // more.
        if ((h < 2))
        {
            h = 2;
            GraphicsWindow.ShowMessage("Epa, isso tá muito fino", "Erro");
        }
        if ((w < 2))
        {
            w = 2;
            GraphicsWindow.ShowMessage("Epa, isso tá muito pequeno", "Erro");
        }
        if ((f < 1))
        {
            f = 1;
            GraphicsWindow.ShowMessage("Nossa isso tá muito fino, acho que esse é o limite", "Erro");
        }
        // Window floor: a size under 100 jumps to 110 and is applied at once. Example: with wt at
        // 100, pressing K gives 90, which is reset to 110.
        if ((ht < 100))
        {
            ht = 110;
            GraphicsWindow.Height = ht;
            GraphicsWindow.ShowMessage("A Janela está muito pequena, expande-a", "Erro");
        }
        if ((wt < 100))
        {
            wt = 110;
            GraphicsWindow.Width = wt;
            GraphicsWindow.ShowMessage("A Janela está muito pequena, expande-a", "Erro");
        }
        // The eraser width is checked against the floor of 1, and the height, which moves with it,
        // is held there too.
        if ((wellipse < 1))
        {
            wellipse = 1;
            hellipse = 1;
            GraphicsWindow.ShowMessage("A Borracha já está pequena o suficiente", "Erro");
        }
        // Copy: q is raised first, and its new value picks the slot for the current values.
        // Example: q 1 becomes 2, slot 1 receives the current f, x, y, w, h and color, and the
        // message reads "2 de 7".
        if ((GraphicsWindow.LastKey == copiarquadrilatero))
        {
            q += 1;
            if ((q == 2))
            {
                f1 = f;
                x1 = x;
                y1 = y;
                w1 = w;
                h1 = h;
                color1 = color;
            }
            if ((q == 3))
            {
                f2 = f;
                x2 = x;
                y2 = y;
                w2 = w;
                h2 = h;
                color2 = color;
            }
            if ((q == 4))
            {
                f3 = f;
                x3 = x;
                y3 = y;
                w3 = w;
                h3 = h;
                color3 = color;
            }
            if ((q == 5))
            {
                f4 = f;
                x4 = x;
                y4 = y;
                w4 = w;
                h4 = h;
                color4 = color;
            }
            if ((q == 6))
            {
                f5 = f;
                x5 = x;
                y5 = y;
                w5 = w;
                h5 = h;
                color5 = color;
            }
            if ((q == 7))
            {
                f6 = f;
                x6 = x;
                y6 = y;
                w6 = w;
                h6 = h;
                color6 = color;
            }
            GraphicsWindow.Clear();
            // When q goes past 7, no slot is written, q is held at 7, and the error message is
            // shown instead.
            if ((q <= 7))
            {
                GraphicsWindow.ShowMessage("Quadrilátero criado com sucesso, " + q + " de 7", "Atenção");
            }
            else
            {
                q = 7;
                GraphicsWindow.ShowMessage("Você só pode ter 7 quadriláteros na tela", "Erro");
            }
        }
        // Delete: only q is reset to 1, so no slot is drawn any more. The slot fields keep their
        // values. Example: q 4 reports "3 quadriláteros deletados com sucesso".
        if ((GraphicsWindow.LastKey == deletarquadrilatero))
        {
            if ((q > 1))
            {
                GraphicsWindow.ShowMessage((q - 1) + " quadriláteros deletados com sucesso", "Atenção");
                q = 1;
            }
            else
            {
                GraphicsWindow.ShowMessage("Você só pode deletar se tiver mais que um quadrilátero", "Erro");
            }
        }
        // Stored slots are drawn in order, each setting its own pen width and color first. The
        // live rectangle is drawn after them, so it appears on top.
        if ((q > 1))
        {
            GraphicsWindow.PenWidth = f1;
            GraphicsWindow.PenColor = color1;
            GraphicsWindow.DrawRectangle(x1, y1, w1, h1);
        }
        if ((q > 2))
        {
            GraphicsWindow.PenWidth = f2;
            GraphicsWindow.PenColor = color2;
            GraphicsWindow.DrawRectangle(x2, y2, w2, h2);
        }
        if ((q > 3))
        {
            GraphicsWindow.PenWidth = f3;
            GraphicsWindow.PenColor = color3;
            GraphicsWindow.DrawRectangle(x3, y3, w3, h3);
        }
        if ((q > 4))
        {
            GraphicsWindow.PenWidth = f4;
            GraphicsWindow.PenColor = color4;
            GraphicsWindow.DrawRectangle(x4, y4, w4, h4);
        }
        if ((q > 5))
        {
            GraphicsWindow.PenWidth = f5;
            GraphicsWindow.PenColor = color5;
            GraphicsWindow.DrawRectangle(x5, y5, w5, h5);
        }
        if ((q > 6))
        {
            GraphicsWindow.PenWidth = f6;
            GraphicsWindow.PenColor = color6;
            GraphicsWindow.DrawRectangle(x6, y6, w6, h6);
        }
        GraphicsWindow.PenWidth = f;
        GraphicsWindow.PenColor = color;
        GraphicsWindow.DrawRectangle(x, y, w, h);
        // The brush color also sets the color DrawText uses, so the separator and the status text
        // share cordetalhes.
        GraphicsWindow.PenColor = cordetalhes;
        GraphicsWindow.BrushColor = cordetalhes;
        // The status strip depends on the mode: full details in normal mode, the window size in
        // screen-edit mode, and the eraser size and area in eraser mode.
        if ((modborracha == "Not"))
        {
            GraphicsWindow.FontSize = 9;
            if ((modtela == "Not"))
            {
                GraphicsWindow.PenWidth = 2;
                // The separator line is drawn at Height - 65, the same offset the y clamp keeps
                // free.
                GraphicsWindow.DrawLine(5, GraphicsWindow.Height - 65, GraphicsWindow.Width - 5, GraphicsWindow.Height - 65);
                GraphicsWindow.DrawText(30, GraphicsWindow.Height - 50, "X = " + x + " / Y = " + y + " / Height = " + h + " / Width = " + w + " / Espessura = " + f + " / Color = " + color);
                GraphicsWindow.DrawText(30, GraphicsWindow.Height - 35, "Clique na tecla " + starttutorial + " para fazer um tutorial");
                // Sets the pen back to the rectangle's thickness after the separator was drawn
                // with width 2.
                GraphicsWindow.PenWidth = f;
            }
            else
            {
                GraphicsWindow.DrawText(30, GraphicsWindow.Height - 50, "Modo editar tela ativado / Largura = " + wt + " / Altura = " + ht);
            }
        }
        else
        {
            // The area is pi times the radius squared. Example: wellipse 10 gives raio 5 and an
            // area of 25π, about 78.54.
            raio = wellipse / 2;
            GraphicsWindow.DrawText(30, GraphicsWindow.Height - 50, "Modo Borracha Ativado / Tamanho = " + wellipse + " / Área = " + raio * raio * Math.Pi);
        }
    }
    
    /// <summary>
    /// MouseMove handler. While the eraser flag is "Yes", it fills a background-colored circle
    /// centered on the cursor, and the next key press clears it away. It offsets both axes by
    /// wellipse / 2, which fits because hellipse always equals wellipse. Example: with the mouse at
    /// (100, 100) and size 10, the ellipse fills from (95, 95) with width and height 10.
    /// </summary>
    internal static void borracha()
    {
        if ((modborracha == "Yes"))
        {
            // This changes the shared brush color. exeprogram sets the brush back to cordetalhes
            // before drawing the status text on each press.
            GraphicsWindow.BrushColor = corfundo;
            GraphicsWindow.FillEllipse(GraphicsWindow.MouseX - wellipse / 2, GraphicsWindow.MouseY - wellipse / 2, wellipse, hellipse);
        }
    }
}

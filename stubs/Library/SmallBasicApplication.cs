// Replacement of the library's program start and end: after the program's last line the graphics
// window keeps handling keys and mouse until it is closed.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
            GraphicsWindow.Reset();
        }

        public static void EndProgram()
        {
            GraphicsWindow.Run();
        }
    }
}

// Replacement of the library's callback type: the handlers the program attaches to window events.
namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();
}

/*
 * Delegate that takes no arguments and returns a path string on demand.
 */
namespace Engine.Net
{
    public delegate string NetPathDelegate();
}

// STAND-IN for WPF's PresentationCore, which Mono does not have: only System.Windows.Media.Color, as an empty struct.
// DPBatchSample (003) has a field of that type, so under Mono the whole class fails to load without it. The test
// project copies this assembly next to the tests, where Mono finds it in place of the missing PresentationCore;
// on Windows the real one is found first. Nothing of WPF runs with it.
namespace System.Windows.Media
{
    /// <summary>
    /// This stub has no members, unlike WPF's Color, which has A, R, G and B channels.
    /// </summary>
    public struct Color
    {
    }
}

/// <summary>
/// Declares delegate types: a global system-menu handler, an audio progress callback returning
/// bool, and four custom-control callbacks.
/// </summary>
public delegate void SystemMenuEventHandler();

namespace Retro
{
    public delegate bool AudioFileProgress(uint percent, string taskDescriptor);
}

namespace Retro.CustomControl
{
    public delegate void TsugiButtonAction();
    public delegate void SliderEventHandler(bool IsPlaying);
    public delegate void RLBSelectIndexChanged(int selectedIndex);
    public delegate void RCBSelectedChenged(RetroCheckBox sender);
}

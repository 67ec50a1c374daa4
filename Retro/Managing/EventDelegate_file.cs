namespace Retro.Managing
{
    //---------------------------------------------
    // SoundManager.cs
    //---------------------------------------------
    public delegate void ScrollingSoundEventHandler(uint currentScrollPosition);

    //---------------------------------------------
    // MainScreenManager.cs
    //---------------------------------------------
    public delegate void KeyboardProcessEventHander(bool isCtrl, bool isShift);

    //---------------------------------------------
    // ScreenSelectForm.cs
    //---------------------------------------------
    public delegate void SelectedEventHandler(string selectName);

}

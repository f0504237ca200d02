namespace PelvaVio
{
    /// <summary>
    /// Keys of GameUIComponent.SetProperty and GetProperty. Scripts pass them as numbers, so the
    /// values are fixed: the common keys first, then those of the text, button, check box,
    /// progress bar, drop-down, rich text, image and number text components.
    /// </summary>
    public enum UIProperty
    {
        X = 0,
        Y = 1,
        Visible = 2,
        Name = 3,
        Width = 4,
        Height = 5,
        Scale = 6,
        Position = 7,
        LocalPosition = 8,
        Transform = 9,
        Text = 10,
        FontSize = 11,
        Alpha = 12,
        Color = 13,
        Material = 14,
        IndicateLabel = 15,
        PreferredWidth = 16,
        Len = 17,
        Enable = 18,
        ShowEnable = 19,
        Gray = 20,
        Checked = 21,
        Activated = 22,
        ChangeCallback = 23,
        Callback = 24,
        AllTogglesOff = 25,
        AnyTogglesOn = 26,
        ProgVal = 27,
        ValueHandler = 28,
        UpdateCaptionText = 29,
        AdvanceTextEnable = 30,
        SetTextureId = 31,
        SetAutoAdapt = 32,
        TweenFillAmmount = 33,
        Clear = 34,
        urlKey = 35,
        Begin = 36,
        Stop = 37,
        Order = 38,
        IsRandom = 39,
        CheckTime = 40,
        FadeOut = 41,
    }
}

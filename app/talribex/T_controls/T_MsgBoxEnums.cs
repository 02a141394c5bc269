namespace talribex.T_controls
{
    /// <summary>The buttons a <see cref="T_messageBox"/> offers.</summary>
    public enum T_MsgBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>The icon (and sound) of a <see cref="T_messageBox"/>.</summary>
    public enum T_MsgBoxIcon
    {
        Application,
        Exclamation,
        Error,
        Info,
        Question,
        Shield,
        Warning,
        Search
    }

    /// <summary>How a <see cref="T_messageBox"/> appears.</summary>
    public enum T_AnimateStyle
    {
        SlideDown,
        FadeIn,
        ZoomIn,
        ZoomOut
    }
}

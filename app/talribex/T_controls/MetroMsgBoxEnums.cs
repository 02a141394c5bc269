namespace talribex.T_controls
{
    /// <summary>The buttons a <see cref="TMetroMessageBox"/> offers.</summary>
    public enum MetroMsgBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
        Ok = OK
    }

    /// <summary>The icon of a <see cref="TMetroMessageBox"/>; the other names callers use share an icon.</summary>
    public enum MetroMsgBoxIcon
    {
        Application,
        Exclamation,
        Error,
        Info,
        Question,
        Shield,
        Warning,
        Information = Info,
        Message = Info,
        Hand = Error,
        Alert = Warning
    }
}

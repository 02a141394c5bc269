namespace talribex.personal {
    /// <summary>
    /// The event whose sequence the Test menu shows: the alarm button, a fall, the motion alarm,
    /// or the optional functions.
    /// </summary>
    enum Enum_testMode {
        ALARM_BUTTON,
        FALL,
        MOTION,
        OTHER
    }
}

namespace talribex.personal.Controls
{
    /// <summary>
    /// Defines some mode for a call
    /// </summary>
    public enum Enum_CallMode
    {
        /// <summary>
        /// NOT_SET is -1 so that CALL starts at 0 and every real mode is non-negative.
        /// </summary>
        NOT_SET = -1,
        CALL,
        SMS,
        CALL_AND_SMS,
        CALL_REQUEST_AND_RECALL,
        ONLY_OPTIONS
    }

    /// <summary>
    /// Values are sequential, not bit masks, so flags cannot be combined with |.
    /// </summary>
    public enum Enum_configFlags
	{
		BUTTON_1,
		FALL,
		BATTERY,
        AUTOTEST,

		BUTTON_2_CALL,
		ROOM_MONITOR,
		LOW_CREDIT,
		GEOFENCE,

		BUTTON_2_SMS,
		MOTION,
        
		/// <summary>
		/// MODE_CALL is pinned to 16, leaving 10 to 15 unused; MODE_SMS and MODE_PREALARM follow as
		/// 17 and 18.
		/// </summary>
		MODE_CALL = 16,
		MODE_SMS,
		MODE_PREALARM
	}

    public interface iLockable
    {
        void Lock(bool lockstate);
        bool IsLocked { get; }
    }

    public enum LockMode
    {
        DISCLAIMER,
        HIDE
    }

    public interface iDefaultable
    {
        /// <summary>
        /// Set default states
        /// </summary>
        void SetDefault();
    }

    public interface iResettable
    {
        /// <summary>
        /// Clears the object for a hard-reset
        /// </summary>
        void ClearData();
    }

    public interface iDescriptive
    {
        string Description { get; set; }
    }
}

/*
 * Defines two enums: numbered positions for the eight parts of a serial, and the application's
 * states.
 */
namespace talribex.personal {
    enum Enum_serialParts {
        STATION = 0,
        DAYS_1 = 1,
        DAYS_2 = 2,
        DAYS_3 = 3,
        PROGRESSIVE_1 = 4,
        PROGRESSIVE_2 = 5,
        PROGRESSIVE_3 = 6,
        CHECKSUM = 7
    }

    /// <summary>
    /// enum that holds the application state
    /// </summary>
    enum Enum_state {
        EMPTY = 0,
        IDLE,
        LOADING,
        PASSWORD_REQ,
        WORKING,
        FW_SW_UPDATE,
        OFFLINE,
        WIZARD,
        /// <summary>
        /// Set to 8, the value right after WIZARD (7), so it matches no other state.
        /// </summary>
        _PREVIOUS = 8
    }
}

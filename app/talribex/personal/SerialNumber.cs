using System;

namespace talribex.personal {
    /// <summary>
    /// The device's 8-character serial number, read by the positions of <see cref="Enum_serialParts"/>:
    /// the production station, three digits that count the days of production from
    /// <see cref="FIRST_PRODUCTION_DAY"/>, the progressive number of that day and a check digit.
    /// "00000000" is a device that has not been through production.
    /// </summary>
    class SerialNumber {
        public static readonly DateTime FIRST_PRODUCTION_DAY = new DateTime(2016, 1, 1);

        public string Serial { get; }

        public DateTime ProductionDay { get; }

        public SerialNumber(string serial) {
            Serial = serial;
            int.TryParse(serial.Substring((int)Enum_serialParts.DAYS_1, Enum_serialParts.PROGRESSIVE_1 - Enum_serialParts.DAYS_1), out var days);
            ProductionDay = FIRST_PRODUCTION_DAY.AddDays(days);
        }
    }
}

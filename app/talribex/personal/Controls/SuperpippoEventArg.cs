using System;

namespace talribex.personal.Controls
{
    /// <summary>
    /// What a superuser or service password asks for: DISABLES turns the mode off for good, WAITING
    /// turns it on for this session, ENABLE turns it on for good.
    /// </summary>
    public class SuperpippoEventArg : EventArgs
    {
        public enum Enum_mode
        {
            DISABLES,
            WAITING,
            ENABLE
        }

        public SuperpippoEventArg(Enum_mode data)
        {
            Data = data;
        }

        public Enum_mode Data { get; }
    }
}

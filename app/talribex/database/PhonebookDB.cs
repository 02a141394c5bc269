namespace talribex.database
{
    /// <summary>
    /// The configuration wizard's phone book store, kept in memory for the wizard's life. The
    /// wizard creates it and reads nothing from it yet (Wizard.PhonebookUpdate is empty), so it
    /// holds no member.
    /// </summary>
    public class PhonebookDB
    {
    }
}

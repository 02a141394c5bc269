namespace talribex.database
{
    /// <summary>
    /// One contact of the wizard's phone book (Wizard.PhonebookData). Nothing reads or writes a
    /// contact's fields yet, so it holds no member.
    /// </summary>
    public class UserContact
    {
    }
}

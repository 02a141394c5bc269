namespace talribex.T_controls
{
    /// <summary>Handles a change of state of a <see cref="T_OnOffSwitch"/>.</summary>
    public delegate void OnOffChangedEventHandler(object sender, T_OnOffSwitch.OnOffChangedEventArgs e);
}

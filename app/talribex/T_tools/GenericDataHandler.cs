namespace talribex.T_tools
{
    /// <summary>
    /// Handler of the events that carry a <see cref="GenericDataArgs{T}"/>.
    /// </summary>
    public delegate void GenericDataHandler<T>(object sender, GenericDataArgs<T> e);
}

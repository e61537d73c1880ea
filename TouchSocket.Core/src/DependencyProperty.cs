namespace TouchSocket.Core
{
    /// <summary>
    /// A named setting of a <see cref="TouchSocketConfig"/>, with the value it has when nothing was set.
    /// </summary>
    public class DependencyProperty<TValue>
    {
        /// <summary>
        /// Creates the property.
        /// </summary>
        public DependencyProperty(string name, TValue defaultValue)
        {
            this.Name = name;
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// The value when nothing was set.
        /// </summary>
        public TValue DefaultValue { get; }

        /// <summary>
        /// The name of the property.
        /// </summary>
        public string Name { get; }
    }
}

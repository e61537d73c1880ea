using System;
using System.Collections.Generic;

namespace TouchSocket.Core
{
    /// <summary>
    /// The settings and plugins of a service or client.
    /// </summary>
    public class TouchSocketConfig
    {
        private readonly Dictionary<object, object> m_values = new Dictionary<object, object>();

        /// <summary>
        /// The plugins that the service or client set up with this config raises.
        /// </summary>
        public PluginManager PluginManager { get; } = new PluginManager();

        /// <summary>
        /// Lets the action add plugins, and returns the config for chaining.
        /// </summary>
        public TouchSocketConfig ConfigurePlugins(Action<PluginManager> action)
        {
            action.Invoke(this.PluginManager);
            return this;
        }

        /// <summary>
        /// Gets the value set for the property, or its default when nothing was set.
        /// </summary>
        public TValue GetValue<TValue>(DependencyProperty<TValue> dependencyProperty)
        {
            return this.m_values.TryGetValue(dependencyProperty, out var value) ? (TValue)value : dependencyProperty.DefaultValue;
        }

        /// <summary>
        /// Sets the value of the property.
        /// </summary>
        public void SetValue<TValue>(DependencyProperty<TValue> dependencyProperty, TValue value)
        {
            this.m_values[dependencyProperty] = value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TouchSocket.Core
{
    /// <summary>
    /// Holds the plugins and raises them, one <see cref="PluginModel"/> per plugin interface.
    /// </summary>
    public class PluginManager
    {
        private readonly Dictionary<Type, PluginModel> m_pluginModels = new Dictionary<Type, PluginModel>();

        /// <summary>
        /// Adds the plugin to the model of each plugin interface it implements. Each method is
        /// called through the generated invoker in the interface's assembly.
        /// </summary>
        public void Add(IPlugin plugin)
        {
            foreach (var pluginType in plugin.GetType().GetInterfaces().Where(i => i != typeof(IPlugin) && typeof(IPlugin).IsAssignableFrom(i)))
            {
                if (!this.m_pluginModels.TryGetValue(pluginType, out var pluginModel))
                {
                    pluginModel = new PluginModel();
                    this.m_pluginModels.Add(pluginType, pluginModel);
                }

                var extensionType = pluginType.Assembly.GetType($"TouchSocket.Core.__Internals.__{pluginType.FullName.Replace('.', '_')}MethodExtension");
                foreach (var method in pluginType.GetMethods())
                {
                    var propertyName = $"{method.Name}_{string.Join("_", method.GetParameters().Select(p => p.ParameterType.Name))}ClassProperty";
                    var methodInfo = (IDynamicMethodInfo)extensionType.GetProperty(propertyName).GetValue(null);
                    pluginModel.Add((sender, e) => methodInfo.GetResultAsync(methodInfo.Invoke(plugin, new object[] { sender, e })));
                }
            }
        }

        /// <summary>
        /// Runs the handlers of the plugin interface one after another, in the order they were added.
        /// </summary>
        public async Task RaiseAsync(Type pluginType, object sender, PluginEventArgs e)
        {
            if (this.m_pluginModels.TryGetValue(pluginType, out var pluginModel))
            {
                foreach (var handler in pluginModel)
                {
                    await handler(sender, e).ConfigureDefaultAwait();
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.PluginInterface
{
    /// <summary>
    /// Interface for plugins. Plugins should implement this interface.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Plugin name
        /// </summary>
        String Name { get; }

        /// <summary>
        /// List of plugin exposed commands
        /// </summary>
        List<Command> Commands { get; }

        /// <summary>
        /// Plugin host
        /// </summary>
        IPluginHost Host { get; set; }

        /// <summary>
        /// The imagelist used to store the icons that are shown in the different menus and toolbar
        /// </summary>
        ImageList IconList { get; }
    }
}

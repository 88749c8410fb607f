using System;

namespace Com.CalvaZa.RemoteShip.PluginInterface
{
    /// <summary>
    /// Command used by the plugin to expose command to the host
    /// </summary>
    public class Command
    {
        private String commandName;
        private EventHandler handler;
        private Boolean showInMenu;
        private Boolean showOnTaskBar;
        private Boolean showInContext;
        /// <summary>
        /// Defaults to -1 so a command built with the four-argument constructor carries no valid
        /// image index, unlike indexes 0 and up.
        /// </summary>
        private Int32 imageIndex = -1;

        /// <summary>
        /// Command constructor
        /// </summary>
        /// <param name="commandName">Command human readable name</param>
        /// <param name="handler">EventHandler that is triggered when the command is executed</param>
        /// <param name="showInMenu">Command is shown in the menu</param>
        /// <param name="showOnTaskBar">Command is shown in the taskbar as a button</param>
        public Command(String commandName, EventHandler handler, Boolean showInMenu, Boolean showOnTaskBar)
        {
            this.commandName = commandName;
            // Stored as given with no null check, so a null handler reaches the host unchanged and
            // the command name is not checked either.
            this.handler = handler;
            this.showInMenu = showInMenu;
            this.showOnTaskBar = showOnTaskBar;
        }

        /// <summary>
        /// Command constructor
        /// </summary>
        /// <param name="commandName">Command human readable name</param>
        /// <param name="handler">EventHandler that is triggered when the command is executed</param>
        /// <param name="showInMenu">Command is shown in the menu</param>
        /// <param name="showOnTaskBar">Command is shown in the taskbar as a button</param>
        /// <param name="showInContext">Command is shown in the order grid context menu</param>
        /// <param name="imageIndex">Index of the image used for the command (button) icon</param>
        public Command(String commandName, EventHandler handler, Boolean showInMenu, Boolean showOnTaskBar, Boolean showInContext, Int32 imageIndex) : this(commandName, handler, showInMenu, showOnTaskBar)
        {
            // Runs after the chained constructor has set name, handler and both visibility flags,
            // so this constructor only adds the context-menu flag and the image index.
            this.showInContext = showInContext;
            this.imageIndex = imageIndex;
        }

        /// <summary>
        /// Human readable name of the command
        /// </summary>
        public String CommandName
        {
            get
            {
                return commandName;
            }
        }

        /// <summary>
        /// EventHandler that is triggered when the command is executed
        /// </summary>
        public EventHandler Handler
        {
            get
            {
                return handler;
            }
        }

        /// <summary>
        /// Command is shown in the menu
        /// </summary>
        public Boolean ShowInMenu
        {
            get
            {
                return showInMenu;
            }
        }

        /// <summary>
        /// Command is shown in the taskbar as a button
        /// </summary>
        public Boolean ShowOnTaskBar
        {
            get
            {
                return showOnTaskBar;
            }
        }

        /// <summary>
        /// Command is shown in the order grid context menu
        /// </summary>
        public Boolean ShowInContext
        {
            get
            {
                // Stays false unless the six-argument constructor set it, so four-argument
                // commands never appear in the grid context menu.
                return showInContext;
            }
        }

        /// <summary>
        /// Index of the image used for the command (button) icon
        /// </summary>
        public Int32 ImageIndex
        {
            get
            {
                // Passed on unchecked; it can be -1 or any caller value, and none of the shown
                // code tests it against the plugin's IconList.
                return imageIndex;
            }
        }
    }
}

/*
 * Builds event names by lowercasing App.EventBaseAppName and appending a fixed suffix, so a base
 * of "Foo" gives "foo_uninstall".
 */
using System;

namespace Core.Constants
{
    public static class ActionEvents
    {
       public static string uninstall {get; } = Core.App.EventBaseAppName.ToLower() + "_uninstall";

       public static string update_completed { get; } = Core.App.EventBaseAppName.ToLower() + "_update_completed";
    }
}

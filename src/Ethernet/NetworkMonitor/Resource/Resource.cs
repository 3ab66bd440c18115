/*
 * Serves localized user-interface strings through static, read-only properties, one per resource
 * key. Every string property asks the shared ResourceManager for its fixed key and passes the
 * shared resourceCulture, so setting Culture redirects all later lookups at once. The manager is
 * built on first use from this class's assembly and the embedded base name, then cached in a
 * static field for the rest of the process. No instance is needed: the constructor is internal and
 * every member is static.
 */
namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Resource
{
    /// <summary>
    /// DebuggerNonUserCode lets the debugger step over these members under Just My Code, so
    /// stepping into a string property lands back in the caller instead of inside the getter.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resource
    {
        /// <summary>
        /// Holds the lazily created manager; it is null until the first read of ResourceManager,
        /// then reused by every string property.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every GetString call; it stays null until Culture is set, and null
        /// tells ResourceManager to use the calling thread's CurrentUICulture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Internal and empty, so code outside this assembly cannot create instances; nothing here
        /// needs one, since all data is reached through static members.
        /// </summary>
        internal Resource()
        {
        }

        /// <summary>
        /// EditorBrowsable Advanced keeps this property out of default IntelliSense lists while
        /// leaving it fully callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals tests the reference itself, so the first caller finds null and
                // builds the manager, and later callers go straight to the cached one.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must equal the embedded resources' manifest name (namespace
                    // plus file name, without the .resources extension); if it does not, GetString
                    // throws MissingManifestResourceException when neither the requested culture
                    // nor the neutral fallback can be found.
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource", typeof(Vector.CANalyzer.Ethernet.NetworkMonitor.Resource.Resource).Assembly);
                    resourceMan = manager;
                }
                // Returns the cached instance; the manager does not load any resource set until
                // its first GetString call.
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this overrides the thread's UI culture for every lookup in this class and on
        /// every thread, because the backing field is static; setting it back to null restores
        /// per-thread behavior.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // No validation is done: any CultureInfo is accepted, and a culture without its own
            // satellite resources falls back along its parent chain.
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The lookup every property below repeats: with Culture set to de-DE,
        /// GetString("STR_CANCEL", de-DE) searches de-DE resources, then de, then the neutral
        /// resources in the main assembly, and returns the first entry found.
        /// </summary>
        public static string STR_CANCEL
        {
            get
            {
                // Returns null rather than throwing when no resource set in that chain contains
                // the key, so callers showing this text must tolerate null.
                return ResourceManager.GetString("STR_CANCEL", resourceCulture);
            }
        }

        public static string STR_CHANNEL
        {
            get
            {
                return ResourceManager.GetString("STR_CHANNEL", resourceCulture);
            }
        }

        public static string STR_CONFIGURATION
        {
            get
            {
                return ResourceManager.GetString("STR_CONFIGURATION", resourceCulture);
            }
        }

        public static string STR_ECU
        {
            get
            {
                return ResourceManager.GetString("STR_ECU", resourceCulture);
            }
        }

        public static string STR_GENERAL
        {
            get
            {
                return ResourceManager.GetString("STR_GENERAL", resourceCulture);
            }
        }

        public static string STR_HIDE_PROTOCOL_PANEL
        {
            get
            {
                // Keys are matched exactly, including case, because IgnoreCase is left at its
                // default false; a key renamed in the resource file but not here yields null.
                return ResourceManager.GetString("STR_HIDE_PROTOCOL_PANEL", resourceCulture);
            }
        }

        public static string STR_HIDE_ZOOM
        {
            get
            {
                return ResourceManager.GetString("STR_HIDE_ZOOM", resourceCulture);
            }
        }

        public static string STR_HIGHLIGHTED
        {
            get
            {
                return ResourceManager.GetString("STR_HIGHLIGHTED", resourceCulture);
            }
        }

        public static string STR_IP
        {
            get
            {
                return ResourceManager.GetString("STR_IP", resourceCulture);
            }
        }

        public static string STR_LAYOUT_ASCENDING
        {
            get
            {
                // Each call goes through the manager again rather than keeping the string, so if
                // Culture changes between two reads, the second read returns text in the new
                // culture.
                return ResourceManager.GetString("STR_LAYOUT_ASCENDING", resourceCulture);
            }
        }

        public static string STR_LAYOUT_DESCENDING
        {
            get
            {
                return ResourceManager.GetString("STR_LAYOUT_DESCENDING", resourceCulture);
            }
        }

        public static string STR_LAYOUT_FORWARD
        {
            get
            {
                return ResourceManager.GetString("STR_LAYOUT_FORWARD", resourceCulture);
            }
        }

        public static string STR_LAYOUT_OPTIMIZED
        {
            get
            {
                return ResourceManager.GetString("STR_LAYOUT_OPTIMIZED", resourceCulture);
            }
        }

        public static string STR_LAYOUT_REVERSE
        {
            get
            {
                return ResourceManager.GetString("STR_LAYOUT_REVERSE", resourceCulture);
            }
        }

        public static string STR_LEGEND
        {
            get
            {
                return ResourceManager.GetString("STR_LEGEND", resourceCulture);
            }
        }

        public static string STR_MAC
        {
            get
            {
                return ResourceManager.GetString("STR_MAC", resourceCulture);
            }
        }

        /// <summary>
        /// With Culture left null, the thread's CurrentUICulture is read on each call, so two
        /// threads with different UI cultures can receive different text from the same property.
        /// </summary>
        public static string STR_NAME
        {
            get
            {
                return ResourceManager.GetString("STR_NAME", resourceCulture);
            }
        }

        public static string STR_OK
        {
            get
            {
                return ResourceManager.GetString("STR_OK", resourceCulture);
            }
        }

        public static string STR_OPTION_CHANNEL
        {
            get
            {
                return ResourceManager.GetString("STR_OPTION_CHANNEL", resourceCulture);
            }
        }

        public static string STR_OPTIONS
        {
            get
            {
                return ResourceManager.GetString("STR_OPTIONS", resourceCulture);
            }
        }

        public static string STR_PROTOCOLS
        {
            get
            {
                // ResourceManager keeps loaded resource sets per culture, so after the first read
                // for a culture, further reads of any property do not reload resources from the
                // assembly.
                return ResourceManager.GetString("STR_PROTOCOLS", resourceCulture);
            }
        }

        public static string STR_REFRESH_RATE
        {
            get
            {
                return ResourceManager.GetString("STR_REFRESH_RATE", resourceCulture);
            }
        }

        public static string STR_RESET
        {
            get
            {
                return ResourceManager.GetString("STR_RESET", resourceCulture);
            }
        }

        public static string STR_SELECTED_NODE
        {
            get
            {
                return ResourceManager.GetString("STR_SELECTED_NODE", resourceCulture);
            }
        }

        public static string STR_SHOW_HIDE_LEGEND
        {
            get
            {
                return ResourceManager.GetString("STR_SHOW_HIDE_LEGEND", resourceCulture);
            }
        }

        public static string STR_SOME_IP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_CONSUME_SERVICE
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUME_SERVICE", resourceCulture);
            }
        }

        public static string STR_SOME_IP_CONSUMER
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUMER", resourceCulture);
            }
        }

        /// <summary>
        /// Tool-tip texts are separate keys with the _TOOL_TIP suffix, so each can be translated or
        /// missing on its own; a missing tool tip returns null even when STR_SOME_IP_CONSUMER is
        /// present.
        /// </summary>
        public static string STR_SOME_IP_CONSUMER_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUMER_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_CONSUMERS_NAME
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUMERS_NAME", resourceCulture);
            }
        }

        public static string STR_SOME_IP_CONSUMERS_NAME_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUMERS_NAME_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_CONSUMING
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_CONSUMING", resourceCulture);
            }
        }

        public static string STR_SOME_IP_COUNT
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_COUNT", resourceCulture);
            }
        }

        public static string STR_SOME_IP_COUNT_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_COUNT_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_MULTICAST_NOTIFICATION
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_MULTICAST_NOTIFICATION", resourceCulture);
            }
        }

        public static string STR_SOME_IP_MULTICAST_NOTIFICATION_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_MULTICAST_NOTIFICATION_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_PROVIDE_SERVICE
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_PROVIDE_SERVICE", resourceCulture);
            }
        }

        public static string STR_SOME_IP_PROVIDER
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_PROVIDER", resourceCulture);
            }
        }

        public static string STR_SOME_IP_PROVIDER_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_PROVIDER_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_PROVIDING
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_PROVIDING", resourceCulture);
            }
        }

        /// <summary>
        /// Property names equal their keys character for character; adding a string means adding an
        /// entry to the resource file and a property whose literal matches it.
        /// </summary>
        public static string STR_SOME_IP_SD_STATUS
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SD_STATUS", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SD_STATUS_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SD_STATUS_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE_EVENT_GROUP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE_EVENT_GROUP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE_EVENT_GROUP_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE_EVENT_GROUP_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE_INSTANCE
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE_INSTANCE", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE_INSTANCE_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE_INSTANCE_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_SERVICE_TOOL_TIP
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_SERVICE_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SOME_IP_VERSION
        {
            get
            {
                return ResourceManager.GetString("STR_SOME_IP_VERSION", resourceCulture);
            }
        }

        public static string STR_SOME_IP_VERSION_TOOL_TIP
        {
            get
            {
                // The stored value is returned as is, with no formatting applied here, so any
                // placeholders it contains reach the caller unchanged.
                return ResourceManager.GetString("STR_SOME_IP_VERSION_TOOL_TIP", resourceCulture);
            }
        }

        public static string STR_SORT
        {
            get
            {
                return ResourceManager.GetString("STR_SORT", resourceCulture);
            }
        }

        public static string STR_SPACING
        {
            get
            {
                return ResourceManager.GetString("STR_SPACING", resourceCulture);
            }
        }

        public static string STR_UNIQUE_NAME
        {
            get
            {
                return ResourceManager.GetString("STR_UNIQUE_NAME", resourceCulture);
            }
        }

        public static string STR_VLAN_ID
        {
            get
            {
                return ResourceManager.GetString("STR_VLAN_ID", resourceCulture);
            }
        }

        public static string STR_WINDOW_TITLE
        {
            get
            {
                // Like every getter here, it reads resourceCulture directly rather than the
                // Culture property, which returns the same field.
                return ResourceManager.GetString("STR_WINDOW_TITLE", resourceCulture);
            }
        }
    }
}

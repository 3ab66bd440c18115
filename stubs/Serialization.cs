// Stand-in for the host application's serialization API (namespace Vector.CANalyzer.Serialization),
// which can't be had here. The host stores a SerializationVersion under the key
// "SerializationVersion" when it saves a component, and components read it back to know which
// fields the saved data holds.
using System;

namespace Vector.CANalyzer.Serialization
{
    /// <summary>Names the version that a serializable component writes.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build)
        {
        }
    }

    /// <summary>The version of saved component data.</summary>
    [Serializable]
    public class SerializationVersion
    {
        private readonly int major;
        private readonly int minor;
        private readonly int build;

        public SerializationVersion(int major, int minor, int build)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
        }

        public bool IsGreaterOrEqualTo(int major, int minor, int build)
        {
            if (this.major != major)
                return this.major > major;
            if (this.minor != minor)
                return this.minor > minor;
            return this.build >= build;
        }
    }
}

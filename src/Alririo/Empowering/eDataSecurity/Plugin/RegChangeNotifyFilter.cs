using System;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Filters for registry change notification events.
    /// </summary>
    [Flags]
    public enum RegChangeNotifyFilter
    {
        /// <summary>
        /// Notify the caller if a subkey is added or deleted.
        /// </summary>
        Name = 1,
        /// <summary>
        /// Notify the caller of changes to the attributes of the key, such as the security descriptor.
        /// </summary>
        Attribute = 2,
        /// <summary>
        /// Notify the caller of changes to a value of the key. This can include adding or deleting a value, or changing an existing value.
        /// </summary>
        Value = 4,
        /// <summary>
        /// Notify the caller of changes to the security descriptor of the key.
        /// </summary>
        Security = 8
    }
}

using System;

namespace Adapters
{
  /// <summary>
  ///     An assembly attribute used to transport the actual version of this assembly,
  ///     which cannot be referenced at compile time.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
  internal class BuildVersionAttribute : Attribute
  {
    #region constructor

    /// <summary>
    ///     Initializes a new instance of the BuildVersionAttribute class.
    /// </summary>
    /// <param name="version">Version of this assembly.</param>
    public BuildVersionAttribute(string version)
    {
      // Rejects null so Version is never null; an empty string is still accepted.
      if (version == null)
      {
        throw new ArgumentNullException(nameof(version));
      }
      // Private setter keeps the value fixed after construction.
      Version = version;
    }

    #endregion

    #region properties

    /// <summary>
    ///     Version stored in this attribute.
    /// </summary>
    public string Version { get; private set; }

    #endregion
  }
}

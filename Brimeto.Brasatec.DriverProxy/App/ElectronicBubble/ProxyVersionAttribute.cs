/*
 * Assembly attribute, at most one per assembly, that carries a version string; null is rejected,
 * empty is accepted.
 */
using System;

namespace App.ElectronicBubble
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
  internal class ProxyVersionAttribute : Attribute
  {
    public ProxyVersionAttribute(string version)
    {
      if (version == null) throw new ArgumentNullException("version");
      Version = version;
    }

    public string Version
    {
      get;
      private set;
    }
  }
}

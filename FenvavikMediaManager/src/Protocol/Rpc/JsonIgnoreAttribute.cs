/*
 * Marker attribute for properties and fields. It carries no data of its own.
 */
using System;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
    /// <threadsafety static="true" instance="false"/>
    [AttributeUsageAttribute(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class JsonIgnoreAttribute : Attribute
    {
        public JsonIgnoreAttribute()
        {
        }
    }
}

/*
 * Marker attribute limited to classes; it carries no data and defines no behaviour.
 */
using System;

namespace KCollect.Library.Helper
{
    [AttributeUsage(AttributeTargets.Class)]
    public class KCollectFileProcessingCustomTypeAttribute : Attribute
    {

    }
}

/*
 * Lets an implementing control raise a sound request, passing a SoundTypes value and a sound name
 * in BeeperEventArgs.
 */
using System;
using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Interfaces
{
    public interface IBeeperControl
    {
        event EventHandler<BeeperEventArgs> PlaySound;
    }
}

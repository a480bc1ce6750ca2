using System;
using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Control that changes the login information should implement this interface.
    /// </summary>
    public interface ISetLoginInfoEvent
    {
        /// <summary>
        /// Event to change User name when login with new user.
        /// </summary>
        event EventHandler<SetLoginInfoEventArgs> SetLoginInfo;
    }
}

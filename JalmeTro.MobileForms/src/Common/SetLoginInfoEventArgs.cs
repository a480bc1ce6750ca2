/*
 * Event data that says whether login info is shown and what it says.
 */
namespace JalmeTro.MobileForms.Common
{
    using System;

    public class SetLoginInfoEventArgs: EventArgs
    {
        public bool IsLoginInfoVisible { get; set; }
        public string LoginInfoText { get; set; }
    }
}

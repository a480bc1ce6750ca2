using System.Collections.Generic;

namespace JalmeTro.MobileForms.Common
{
    /// <summary>
    /// What a screen is handed when it is navigated to; Parameters come from the menu's url.
    /// </summary>
    public class Context
    {
        public Dictionary<string, string> Parameters { get; set; }
    }
}

using System.Collections.Generic;
using KCollect.Context;

namespace KCollect.Library.StateMachine
{
    /// <summary>
    /// Definuje funkci pro nastavení vlastních akcí.
    /// </summary>
    public interface ICustomActions
    {
        /// <summary>
        /// Vrací slovník s vlastními akcemi.
        /// </summary>
        Dictionary<string, KCollect.StateMachine.LoadActionDelegate> GetCustomActions();
    }
}

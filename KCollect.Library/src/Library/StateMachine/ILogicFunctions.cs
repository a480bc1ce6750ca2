using System;
using System.Collections.Generic;
using KCollect.Context;

namespace KCollect.Library.StateMachine
{
    /// <summary>
    /// Interface pro pro import více logických funkcí pro stavový stroj.
    /// </summary>
    public interface ILogicFunctions
    {
        /// <summary>
        /// Nastavení contextu.
        /// </summary>
        void SetContext(VisualStateContext context);

        /// <summary>
        /// Vrací slovník s metodami pro validace UI.
        /// </summary>
        /// <returns>Slovník s metodami pro validace UI.</returns>
        Dictionary<string, Predicate<VisualStateContext>> GetValidationRulesDictionary();

        /// <summary>
        /// Vrací slovník s metodami pro volání akcí.
        /// </summary>
        /// <returns>Slovník s metodami pro akce.</returns>
        Dictionary<string, Predicate<VisualStateContext>> GetActionFunctionsDictionary();

        /// <summary>
        /// Vrací slovník s metodami pro normalizaci dat.
        /// </summary>
        /// <returns>Slovník s metodami pro normalizaci dat.</returns>
        Dictionary<string, Func<string, string, string, string>> GetItemRulesDictionary();

    }
}

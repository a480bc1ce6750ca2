using JalmeTro.MobileForms;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Definice provider metod, jak musí logická funkce vypadat.
    /// </summary>
    internal interface ILogicProvider
    {
        /// <summary>
        /// Metoda s logikou validace.
        /// </summary>
        /// <param name="validationFunctionName">Název validační funkce.</param>
        /// <param name="context">Kontext.</param>
        /// <returns>Příznak, jestli prošla validace.</returns>
        bool ValidationFunction(string validationFunctionName, ref StateContext context);

        /// <summary>
        /// Metoda s logikou akce.
        /// </summary>
        /// <param name="actionFunctionName">Název volané metody akce.</param>
        /// <param name="context">Kontext.</param>
        /// <returns>Příznak, jestli byla akce úspěšně vykonána.</returns>
        bool ActionFunction(string actionFunctionName, ref StateContext context);
    }
}

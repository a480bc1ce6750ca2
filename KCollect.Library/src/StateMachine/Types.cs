using KCollect.Context;
using JalmeTro.MobileForms;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Definuje strukturu jednotlivých stavů.
    /// </summary>
    public enum VisualMachineState
    {
        /// <summary>
        /// START is the only zero value, so an unset VisualMachineState field means START. The
        /// other values are neither consecutive nor ascending in declaration order, so never step
        /// between states arithmetically. Keep each number fixed if states are stored or compared
        /// as integers.
        /// </summary>
        START = 0,
        NEW_RECORD = 1410113,
        EDIT_RECORD = 1327453,
        VALIDATION = 20072003,
        VALIDATION_COMPLETED = 3012556,
        VALIDATION_TERMINATED = 780025,
        LOGOUT = 2107094,
    }

    /// <summary>
    /// Definice typu parametru akce.
    /// </summary>
    public enum LoadActionType
    {
        /// <summary>
        /// Bez akce.
        /// </summary>
        NoAction,
        /// <summary>
        /// Najít hlavičku.
        /// </summary>
        FindHeader,
        /// <summary>
        /// Najít položku v codebooku.
        /// </summary>
        FindCodeBookItem,
        /// <summary>
        /// Najít položku.
        /// </summary>
        FindItem,
        /// <summary>
        /// Najít položku v hlavičce.
        /// </summary>
        FindItemInHeader,
        /// <summary>
        /// Vytvoření hlavičky.
        /// </summary>
        CreateHeader,
        /// <summary>
        /// Vytvoření položky.
        /// </summary>
        CreateItem,
        /// <summary>
        /// Porvnání hodnot.
        /// </summary>
        CompareValues,
        /// <summary>
        /// Vlastní akce.
        /// </summary>
        CustomAction
    }
}

/*
 * Builds the name-keyed password-check functions used at login and defines the enums and mapping
 * that send a screen value into the state context. PropertyMapping writes a value into the
 * context: into its string dictionary, or into the current header or item through reflection.
 * LoginManager.LoadFunctions first registers two built-in validators and then overlays validators
 * found in the assemblies listed in configuration. The overlaid validators come from types
 * implementing ILoginFunctions. Each validator matches the ValidatePasswordDelegate shape of user
 * input and stored password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KCollect.Context;
using KCollect.Entities;
using JalmeTro.MobileForms;
using System.Reflection;
using JalmeTro.MobileForms.Managers;
using log4net;
using System.Globalization;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Definice typu zobrazení.
    /// </summary>
    public enum VisualType
    {
        TextBox,
        ScanTextBox,
        Label,
        ComboBox,
        CheckBox,
        Button,
        CodeBookChoose,
        HeaderChoose,
        ItemChoose
    }

    /// <summary>
    /// Definice typu mapování.
    /// </summary>
    public enum VisualMappingType
    {
        Constant,
        CodeBookItem,
        Header,
        Item,
        /// <summary>
        /// Only Dictionary, Header and Item have a write path in SaveDataToPropertyMapping;
        /// Constant and CodeBookItem return false there.
        /// </summary>
        Dictionary
    }

    /// <summary>
    ///  Mapování property na entitu.
    /// </summary>
    public class PropertyMapping : BaseMapping
    {
        /// <summary>
        /// Typ entity.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VisualMappingType DestinationMappingType { get; set; }

        /// <summary>
        /// Název vlastnosti v entitě.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DestinationProperty { get; set; }

        /// <summary>
        /// Uložení hodnoty do context.
        /// </summary>
        /// <param name="context">Kontext.</param>
        /// <param name="value">Hodnota.</param>
        /// <returns>Příznak, jestli se podařilo uložit.</returns>
        public bool SaveDataToPropertyMapping(ref VisualStateContext context, object value)
        {
            // Shared by the Header and Item branches, which resolve the property by name on the
            // runtime type of the target entity.
            PropertyInfo pInfo;

            switch (this.DestinationMappingType)
            {
                case VisualMappingType.Dictionary:
                    // Adds the key or overwrites it, so repeated saves keep one entry. The value
                    // is stored as text, and a null value throws on ToString.
                    if (context.ContextValues.ContainsKey(this.DestinationProperty))
                    {
                        context.ContextValues[this.DestinationProperty] = value.ToString();
                    }
                    else
                    {
                        context.ContextValues.Add(this.DestinationProperty, value.ToString());
                    }
                    return true;

                case VisualMappingType.Constant:
                    return false;

                // Writes into CurrentCodebookItems are handled by CodebookItemMapping rather than
                // here.
                case VisualMappingType.CodeBookItem:
                    return false;

                case VisualMappingType.Header:
                    // A missing header, or a property name not found on it, falls through to break
                    // and yields false instead of throwing.
                    if (context.CurrentHeader != null)
                    {
                        pInfo = context.CurrentHeader.GetType().GetProperty(this.DestinationProperty);
                        if (pInfo != null)
                        {
                            // Converts with invariant culture, so "3.5" becomes 3.5 for a double
                            // property whatever the device culture is. A value that cannot be
                            // converted throws here rather than returning false.
                            object convertedValue = Convert.ChangeType(value, pInfo.PropertyType, CultureInfo.InvariantCulture);
                            pInfo.SetValue(context.CurrentHeader, convertedValue, null);
                            return true;
                        }
                    }
                    break;

                case VisualMappingType.Item:
                    if (context.CurrentItem != null)
                    {
                        pInfo = context.CurrentItem.GetType().GetProperty(this.DestinationProperty);
                        if (pInfo != null)
                        {
                            object convertedValue = Convert.ChangeType(value, pInfo.PropertyType, CultureInfo.InvariantCulture);
                            pInfo.SetValue(context.CurrentItem, convertedValue, null);
                            return true;
                        }
                    }
                    break;
                default:
                    return false;
            }

            // Reached only after a Header or Item branch breaks without writing.
            return false;
        }
    }

    /// <summary>
    /// Definice provider metod pro přihlášení uživatele.
    /// </summary>
    internal interface ILoginProvider
    {
        /// <summary>
        /// Metoda pro ověření hesla uživatele.
        /// </summary>
        /// <param name="userText">Zadaný text uživatele.</param>
        /// <param name="password">Heslo v databázi.</param>
        /// <returns>Příznak, jestli se uživatel úspěšně přihlásil.</returns>
        bool ValidatePassword(string userText, string password);
    }

    /// <summary>
    /// Interface pro import funkcí pro validaci přihlášení.
    /// </summary>
    internal interface ILoginFunctions
    {
        /// <summary>
        /// Vrací slovník s funkcemi pro validaci hesla.
        /// </summary>
        /// <returns>Slovník s funkcemi pro validaci hesla.</returns>
        Dictionary<string, ValidatePasswordDelegate> GetValidatePasswordFunctionsDictionary();
    }

    /// <summary>
    /// Výsledek provedení akce.
    /// </summary>
    public enum LoadActionResult
    {
        /// <summary>
        /// Úspěšné provední akce.
        /// </summary>
        Success,
        /// <summary>
        /// Chyba při provedení akce.
        /// </summary>
        NotSuccess
    }

    /// <summary>
    /// Delegát akcí.
    /// </summary>
    public delegate LoadActionResult LoadActionDelegate(List<ActionParameter> actionParameters, ref VisualStateContext context);

    /// <summary>
    /// Definice validace přihlášení.
    /// </summary>
    /// <param name="userText">Zadaný vstup uživatele.</param>
    /// <param name="password">Heslo uložené v databázi.</param>
    /// <returns>Příznak, jestli probělo zpracování validace úspěšně.</returns>
    public delegate bool ValidatePasswordDelegate(string userText, string password);

    /// <summary>
    /// Třída pro přihlašování uživatele.
    /// </summary>
    public static class LoginManager
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog logger = Logging.GetLogger(typeof(VisualValidation));

        /// <summary>
        /// Metoda pro načtení funkcí z předdefinovaných assemblies.
        /// </summary>
        /// <returns>Slovník s funkcemi.</returns>
        public static Dictionary<string, ValidatePasswordDelegate> LoadFunctions()
        {
            Dictionary<string, ValidatePasswordDelegate> functions = new Dictionary<string, ValidatePasswordDelegate>();

            // načtení přidaných funkcí v assemblies
            Dictionary<string, ValidatePasswordDelegate> moreLogicFunctions = LoadValidatePasswordFunctionsFromAssemblies(JalmeTro.MobileLibrary.Configuration.Configuration.AppSettings["advancedAssemblies"].Split(new char[] { ',' }).ToList<string>());

            // The built-ins go in first so that the loop below can replace them: a loaded
            // validator keyed "SHA1" supersedes the built-in one.
            functions.Add("", new DefaultLoginProvider().ValidatePassword);
            functions.Add("SHA1", new SHA1LoginProvider().ValidatePassword);

            // The assembly list comes from the comma-separated "advancedAssemblies" setting. A
            // value "a.dll,b.dll" yields two names, and that setting must exist or Split fails.
            foreach (KeyValuePair<string, ValidatePasswordDelegate> pair in moreLogicFunctions)
            {
                // Uses the indexer rather than Add, so keys that clash with the built-ins
                // overwrite them instead of throwing.
                functions[pair.Key] = pair.Value;
            }

            return functions;
        }

        /// <summary>
        /// Načtení funkcí pro validaci přihlášení z assemblies.
        /// </summary>
        /// <param name="assemblyNames">Názvy všech potřebných assemblies.</param>
        private static Dictionary<string, ValidatePasswordDelegate> LoadValidatePasswordFunctionsFromAssemblies(List<string> assemblyNames)
        {
            Dictionary<string, ValidatePasswordDelegate> functions = new Dictionary<string, ValidatePasswordDelegate>();

            // Each assembly sits in its own try, so one that fails to load or reflect is logged
            // and skipped while the rest are still processed.
            foreach (string assemblyName in assemblyNames)
            {
                try
                {
                    // Configured names are resolved against the application path before loading.
                    Assembly asm = Assembly.LoadFrom(JalmeTro.MobileLibrary.Configuration.Configuration.GetAbsolutePathFromRelative(assemblyName));
                    Type[] asmTypes = asm.GetTypes();

                    foreach (Type t in asmTypes)
                    {
                        // GetInterfaces also reports interfaces inherited from base types, so
                        // subclasses of an implementing class qualify too.
                        bool implementsInterface = t.GetInterfaces().Contains(typeof(ILoginFunctions));

                        if (implementsInterface)
                        {
                            // Only types with a public parameterless constructor are instantiated;
                            // others are skipped without logging.
                            ConstructorInfo constructor = t.GetConstructor(new Type[] { });
                            if (constructor != null)
                            {
                                try
                                {
                                    ILoginFunctions logicFunctions = constructor.Invoke(new object[] { }) as ILoginFunctions;

                                    Dictionary<string, ValidatePasswordDelegate> newFunctions = logicFunctions.GetValidatePasswordFunctionsDictionary();
                                    foreach (KeyValuePair<string, ValidatePasswordDelegate> pair in newFunctions)
                                    {
                                        // Across all configured assemblies the first registration
                                        // of a key wins. Later duplicates are logged with their
                                        // assembly name and dropped.
                                        if (!functions.ContainsKey(pair.Key))
                                        {
                                            functions.Add(pair.Key, pair.Value);
                                        }
                                        else
                                        {
                                            logger.Error(string.Format("Klíč akce již existuje: {0} : {1}", assemblyName, pair.Key));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A throwing constructor or dictionary getter affects only
                                    // that type. Entries it added before the exception stay
                                    // registered.
                                    logger.Error("Nepodařilo se inicializovat importovaný typ.", ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers load failures and GetTypes failures, which both discard the whole
                    // assembly.
                    logger.Error("Nepodařilo se načíst assembly.", ex);
                }
            }

            return functions;
        }
    }
}

/*
 * Supplies the state machine with named logic of three kinds. Predicates decide whether a
 * transition may fire, action predicates run side effects, and item validators turn an entered
 * value into an error message, where the empty string means valid. Each kind lives in its own
 * name-keyed dictionary. The constructor fills them with built-in entries, and
 * LoadFunctionsFromAssemblies can add more from external assemblies, where the first entry under a
 * name wins. ValidationFunction, ActionFunction and ItemValidationFunction look entries up by
 * name; an unknown name is logged and treated as failure or, for items, as no error.
 */
namespace KCollect.StateMachine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Context;
    using Entities;
    using JalmeTro.MobileForms;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileLibrary.Configuration;
    using Library.Helper;
    using Library.StateMachine;
    using log4net;

    public class VisualValidation : ILogicProvider
    {
        /// <summary>
        /// Context captured at construction. Item validators and imported logic objects read this
        /// one, not the context passed to ValidationFunction or ActionFunction.
        /// </summary>
        private VisualStateContext context;

        /// <summary>
        /// Item validators take (value, parameter, entity type) and return an error message, or the
        /// empty string when the value passes.
        /// </summary>
        private Dictionary<string, Func<string, string, string, string>> itemValidationRulesDictionary;
        private Dictionary<string, Predicate<VisualStateContext>> validationRulesDictionary;

        private static ILog logger = Logging.GetLogger(typeof(VisualValidation));
        private Dictionary<string, Predicate<VisualStateContext>> actionFunctionsDictionary;

        public VisualValidation(VisualStateContext context)
        {
            this.validationRulesDictionary = new Dictionary<string, Predicate<VisualStateContext>>();
            this.actionFunctionsDictionary = new Dictionary<string, Predicate<VisualStateContext>>();
            this.context = context;
            this.itemValidationRulesDictionary = new Dictionary<string, Func<string, string, string, string>>();
            this.FillItemRules();
            this.FillRules();
            // All three built-in tables are filled before any import can run, so built-in names
            // take precedence over imported ones. Within each table the keys must stay distinct,
            // since Add throws on a duplicate.
            this.FillActions();
        }

        private void FillRules()
        {
            this.validationRulesDictionary.Add(
                "LoadActionResultSuccess",
                delegate(VisualStateContext codeContext)
                    {
                        return codeContext.LastLoadActionResult == LoadActionResult.Success;
                    });

            this.validationRulesDictionary.Add(
                "LoadActionResultNotSuccess",
                delegate(VisualStateContext codeContext)
                {
                    return codeContext.LastLoadActionResult == LoadActionResult.NotSuccess;
                });

            // QuestionResult and KeyValidation share one test: the transition fires only when the
            // context's Parameter equals the parameter attached to the transition.
            this.validationRulesDictionary.Add(
               "QuestionResult",
               delegate(VisualStateContext codeContext)
               {
                   return codeContext.Parameter == codeContext.TransitionParameter;
               });

            // Log never blocks a transition.
            this.validationRulesDictionary.Add(
               "Log",
               delegate(VisualStateContext codeContext)
               {
                   return true;
               });


            this.validationRulesDictionary.Add("KeyValidation", delegate(VisualStateContext codeContext)
                {
                    return codeContext.Parameter == codeContext.TransitionParameter;
                });
        }

        private void FillActions()
        {
            // An Id below zero means the header is not stored yet, so it is inserted and
            // CurrentHeader is replaced by the object the repository returns. Otherwise it is
            // updated in place. A null CurrentHeader throws, and ActionFunction does not catch it.
            this.actionFunctionsDictionary.Add(
                "SaveHeader",
                delegate(VisualStateContext visualContext)
                {
                    if (visualContext.CurrentHeader.Id < 0)
                    {
                        visualContext.CurrentHeader = visualContext.Repository.InsertHeader(visualContext.CurrentHeader);
                    }
                    else
                    {
                        visualContext.Repository.UpdateHeader(visualContext.CurrentHeader);
                    }

                    return true;
                });

            // Same insert-or-update rule as SaveHeader, applied to CurrentItem.
            this.actionFunctionsDictionary.Add(
                "SaveItem",
                delegate(VisualStateContext visualContext)
                {
                    if (visualContext.CurrentItem.Id < 0)
                    {
                        visualContext.CurrentItem = visualContext.Repository.InsertItem(visualContext.CurrentItem);
                    }
                    else
                    {
                        visualContext.Repository.UpdateItem(visualContext.CurrentItem);
                    }

                    return true;
                });
        }

        private void FillItemRules()
        {
            // Only the parameters "int" and "datetime" are checked; any other parameter passes.
            // Parsing uses the current culture, so "12a" with "int" gives the number error, and a
            // date accepted under one culture may fail under another.
            this.itemValidationRulesDictionary.Add(
                "ValidateType",
                delegate(string value, string parameter, string type)
                    {
                        switch (parameter)
                        {
                            case "int":
                                try
                                {
                                    int intValue = int.Parse(value);
                                }
                                catch
                                {
                                    return "Nesprávně zadané číslo.";
                                }

                                break;

                            case "datetime":
                                try
                                {
                                    DateTime dateTime = DateTime.Parse(value);
                                }
                                catch
                                {
                                    return "Nesprávně zadané datum.";
                                }


                                break;
                        }

                        return string.Empty;
                    });

            // Rejects an empty value, then any value for which the repository's item search by
            // type, parameter and value returns a match, regardless of header.
            this.itemValidationRulesDictionary.Add(
                "ValidateItemInItems",
                delegate(string value, string parameter, string type)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return "Položka nemůže být prázdná";
                    }

                    if (context.Repository.FindItemByProperty(type, parameter, value).Count > 0)
                    {
                        return "Položka již byla zpracována";
                    }

                    return string.Empty;
                });
            // Like ValidateItemInItems, but a match only counts when the found item belongs to the
            // current header, so the same value may repeat under different headers. CurrentHeader
            // is read only when matches exist. If it is null at that point, the exception is
            // caught by ItemValidationFunction and the value passes.
            this.itemValidationRulesDictionary.Add(
            "ValidateItemInHeaders",
            delegate(string value, string parameter, string type)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return "Položka nemůže být prázdná";
                }

                List<Item> found = context.Repository.FindItemByProperty(type, parameter, value);

                if (found.Count > 0 && found.Where(i => (i.IdHeader == context.CurrentHeader.Id)).Count() > 0)
                {
                    return "Položka již byla zpracována";
                }


                return string.Empty;
            });

            // Same check against stored headers instead of items, with its own message.
            this.itemValidationRulesDictionary.Add(
            "ValidateHeaderInHeaders",
            delegate(string value, string parameter, string type)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return "Položka nemůže být prázdná";
                }

                if (context.Repository.FindHeaderByProperty(type, parameter, value).Count > 0)
                {
                    return "Hlavička již byla zpracována";
                }

                return string.Empty;
            });

            // The parameter is the pattern, and IsMatch succeeds on a match anywhere in the value,
            // so "\d{4}" accepts "ab1234cd"; anchor it as "^\d{4}$" to require the whole value. A
            // null value or an invalid pattern throws and, through ItemValidationFunction, passes.
            this.itemValidationRulesDictionary.Add(
                "ValidateRegex",
                delegate(string value, string parameter, string type)
                {                    
                    var regex = new Regex(parameter, RegexOptions.CultureInvariant);
                    if (!regex.IsMatch(value))
                    {
                        return string.Format("Nesprávný formát. Zadejte ve formátu {0}.", parameter);
                        
                    }
                    return string.Empty;
                });
        }

        /// <summary>
        /// Returns the named predicate's verdict for a VisualStateContext. A context of any other
        /// type gives false without logging. An unknown name or a throwing predicate is logged and
        /// gives false.
        /// </summary>
        public bool ValidationFunction(string validationFunctionName, ref StateContext context)
        {
            try
            {
                if (context is VisualStateContext)
                {
                    VisualStateContext visualContext = context as VisualStateContext;
                    if (validationRulesDictionary.ContainsKey(validationFunctionName))
                    {
                        return validationRulesDictionary[validationFunctionName](visualContext);
                    }
                    else
                    {
                        logger.Error(string.Format("Nenalezen kód akce: {0}", validationFunctionName));

                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logger.Error(string.Format("Chyba kódu akce: {0}", validationFunctionName), e);
                return false;
            }
        }

        /// <summary>
        /// Same lookup as ValidationFunction over the action table, but without an exception
        /// handler, so a throwing action reaches the caller.
        /// </summary>
        public bool ActionFunction(string actionFunctionName, ref StateContext context)
        {
            if (context as VisualStateContext != null)
            {
                VisualStateContext visualContext = context as VisualStateContext;
                if (actionFunctionsDictionary.ContainsKey(actionFunctionName))
                {
                    return actionFunctionsDictionary[actionFunctionName](visualContext);
                }
                else
                {
                    logger.Error(string.Format("Nenalezen kód akce: {0}", actionFunctionName));

                    return false;
                }   
            }
            return false;
        }

        /// <summary>
        /// Returns the named validator's message. An unknown name or a validator that throws is
        /// logged and yields the empty string, which by this class's convention means no error.
        /// </summary>
        public string ItemValidationFunction(string validationFunctionName, string validationParameter, string value, string entityType)
        {
            try
            {
                if (itemValidationRulesDictionary.ContainsKey(validationFunctionName))
                {
                    return itemValidationRulesDictionary[validationFunctionName](value, validationParameter, entityType);
                }
                else
                {
                    logger.Error(string.Format("Nenalezen kód validace položky: {0}", validationFunctionName));

                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                logger.Error(string.Format("Chyba kódu validace položky: {0}", validationFunctionName), e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Each name is resolved to an absolute path and loaded. Each type whose interfaces include
        /// ILogicFunctions and that has a public parameterless constructor is created and given the
        /// shared context. Its three dictionaries are then merged into the ones here.
        /// </summary>
        public void LoadFunctionsFromAssemblies(List<string> assemblyNames)
        {
            foreach (string assemblyName in assemblyNames)
            {
                try
                {
                    var assembly = Assembly.LoadFrom(Configuration.GetAbsolutePathFromRelative(assemblyName));
                    var allTypes = assembly.GetTypes();
                    foreach (var type in allTypes)
                    {
                        // GetInterfaces lists inherited interfaces too, so a type that gets
                        // ILogicFunctions through a base class still qualifies.
                        bool isAssignableFrom = type.GetInterfaces().Contains(typeof(ILogicFunctions));

                        if (isAssignableFrom)
                        {
                            // Types without a public parameterless constructor are skipped
                            // silently. An abstract type passes this check but fails at Invoke and
                            // is logged below.
                            var constructor = type.GetConstructor(new Type[] {});
                            if (constructor != null)
                            {
                                try
                                {
                                    var obj = constructor.Invoke(new object[] { }) as ILogicFunctions;
                                    // SetContext runs before the dictionaries are read, with the
                                    // same context this instance holds.
                                    obj.SetContext(this.context);
                                    Dictionary<string, Predicate<VisualStateContext>> importedActionFunctions = obj.GetActionFunctionsDictionary();
                                    foreach (KeyValuePair<string, Predicate<VisualStateContext>> importedActionFunction in importedActionFunctions)
                                    {
                                        // A key already present, whether built-in or from an
                                        // earlier import, is kept; the new entry is only logged
                                        // with its assembly name.
                                        if (!this.actionFunctionsDictionary.ContainsKey(importedActionFunction.Key))
                                        {
                                            this.actionFunctionsDictionary.Add(importedActionFunction.Key, importedActionFunction.Value);
                                        }
                                        else
                                        {
                                            logger.Error(string.Format("Klíč akce již existuje: {0} : {1}", assemblyName, importedActionFunction.Key));
                                        }
                                    }

                                    Dictionary<string, Predicate<VisualStateContext>> importedValidationFunctions = obj.GetValidationRulesDictionary();
                                    foreach (KeyValuePair<string, Predicate<VisualStateContext>> importedValidationRule in importedValidationFunctions)
                                    {
                                        if (!this.validationRulesDictionary.ContainsKey(importedValidationRule.Key))
                                        {
                                            this.validationRulesDictionary.Add(importedValidationRule.Key, importedValidationRule.Value);
                                        }
                                        else
                                        {
                                            logger.Error(string.Format("Klíč validace kontextu již existuje: {0} : {1}", assemblyName, importedValidationRule.Key));
                                        }
                                    }

                                    Dictionary<string, Func<string, string, string, string>> importedItemValidationFunctions = obj.GetItemRulesDictionary();
                                    foreach (KeyValuePair<string, Func<string, string, string, string>> importedItemValidationFunction in importedItemValidationFunctions)
                                    {
                                        if (!this.itemValidationRulesDictionary.ContainsKey(importedItemValidationFunction.Key))
                                        {
                                            this.itemValidationRulesDictionary.Add(importedItemValidationFunction.Key, importedItemValidationFunction.Value);
                                        }
                                        else
                                        {
                                            logger.Error(string.Format("Klíč validace položky již existuje: {0} : {1}", assemblyName, importedItemValidationFunction.Key));
                                        }
                                    }

                                }
                                catch (Exception e)
                                {
                                    // A failure in one type is logged and the scan goes on with
                                    // the next type. Entries it merged before failing stay
                                    // registered.
                                    logger.Error("Nepodařilo se inicializovat importovaný typ.", e);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A load failure, including a type that cannot be read during GetTypes, skips
                    // the rest of that assembly only; later names are still tried.
                    logger.Error("Nepodařilo se načíst assembly.", e);
                }
            }
        }

    }
}

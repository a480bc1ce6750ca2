/*
 * Drives a state machine whose states are VisualState objects, and loads named custom load actions
 * from assemblies. NextState first copies the current state's output property mappings into the
 * shared context. It then takes the first transition that has the requested activation condition,
 * passes validation and has a target. It hands the context to the new state, runs the machine's
 * action function and the state's load action, records the load result in the context, plays the
 * state's sound where supported and follows auto transitions recursively. LoadCustomActions must
 * run after States is filled and before any custom-action state is entered.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.Sounds;
using JalmeTro.MobileForms.Managers;
using log4net;
using System.Xml.Serialization;
using System.Reflection;
using KCollect.Context;
using KCollect.Library.StateMachine;


namespace KCollect.StateMachine
{
    [XmlInclude(typeof(VisualState))]
    [XmlInclude(typeof(VisualTransition))]
    public class VisualStateMachine : JalmeTro.MobileForms.StateMachine
    {
        [XmlIgnore]
        public EventHandler<BeeperEventArgs> PlaySound;

        private static ILog logger = Logging.GetLogger(typeof(VisualStateMachine));

        /// <summary>
        /// Null when there is no current state or when it is not a VisualState.
        /// </summary>
        public VisualState CurrentVisualState { get => CurrentState as VisualState; }


        /// <summary>
        /// Returns true when a transition was taken and false when there is no current state or no
        /// transition qualifies. The context is passed by ref because output mappings may replace
        /// it.
        /// </summary>
        public bool NextState(ActivationCondition condition, ref VisualStateContext context)
        {
            if (CurrentState != null)
            {
                // Output mappings run before the transition search, so their data is saved into
                // the context even when no transition is taken. Only PropertyMapping entries are
                // processed.
                foreach (var map in (CurrentState as VisualState).OutputMapping.OfType<PropertyMapping>())
                {
                    var data = map.GetDataFromMapping(context);
                    map.SaveDataToPropertyMapping(ref context, data);
                }

                State previousState = CurrentState;

                try
                {
                    foreach (var transition in CurrentState.Transitions)
                    {
                        // Transitions are tried in list order, and the first one that passes wins.
                        if (transition.ActivationCondition == condition)
                        {
                            if (transition.ValidateActivationCondition(context) && transition.ToState != null)
                            {
                                logger.Info(string.Format("Transition: {0} {1} \r\n    Activation Condition: {2} \r\n    Validation: {3}", CurrentState.Identifier, transition.ToState.Identifier, transition.ActivationCondition, transition.ValidationFunctionName));

                                CurrentState = transition.ToState;
                                (CurrentState as VisualState).Context = context;

                                if (ActionFunction != null)
                                {
                                    // The action function gets its own reference variable, so a
                                    // context it substitutes is not written back to context.
                                    StateContext stateContext = context;
                                    logger.Info(string.Format("Action: {0} ", transition.ActionFunctionName));

                                    ActionFunction(transition.ActionFunctionName, ref stateContext);
                                }

                                (CurrentState as VisualState).Load();
                                if ((CurrentState as VisualState).LoadAction != null)
                                    logger.Info(string.Format("Load Action: {0} ", (CurrentState as VisualState).LoadAction.Action));

                                // Copied even when Load did not set it on this entry, in which
                                // case the state's earlier result is recorded.
                                context.LastLoadActionResult = (CurrentState as VisualState).LoadActionResult;
                                logger.Info(string.Format("Load ActionResult: {0} ", (CurrentState as VisualState).LoadActionResult));

                                if (!string.IsNullOrEmpty((CurrentState as VisualState).Sound))
                                {
                                    if (Environment.OSVersion.Platform == PlatformID.WinCE)
                                    {
                                        PlaySound(this, new BeeperEventArgs(SoundTypes.SoundWave, (CurrentState as VisualState).Sound));
                                    }
                                }

                                // The recursive call's return value is ignored, so this call
                                // returns true whether or not the auto transition fires. A chain
                                // of auto states recurses once per step.
                                if (CurrentState.HasAutoTransition())
                                    NextState(ActivationCondition.AutoActivate, ref context);

                                return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Restores the state that was current when this call began, logs and rethrows;
                    // changes already made to the context stay. If a nested auto transition fails,
                    // each level restores its own starting state, so the machine ends where the
                    // outermost call began.
                    CurrentState = previousState;
                    logger.Error("State change state error", e);
                    throw e;
                }

            }
            return false;
        }

        public void LoadCustomActions(List<string> assemblyNames)
        {
            // Every CustomAction state shares this one dictionary instance. Cast throws if any
            // state is not a VisualState.
            Dictionary<string, LoadActionDelegate> customActions = LoadCustomActionsFromAssemblies(assemblyNames);
            foreach (VisualState visualState in States.Cast<VisualState>().Where(state => state.LoadAction != null && state.LoadAction.Action == LoadActionType.CustomAction))
            {
                visualState.CustomLoadActions = customActions;
            }
        }

        /// <summary>
        /// Loads each assembly from a path resolved against the configuration, creates each type
        /// that implements ICustomActions and merges their named actions. The first action
        /// registered under a name wins; later duplicates are logged and skipped. A failure loading
        /// an assembly or creating a type is logged and skipped, so the result may be partial or
        /// empty.
        /// </summary>
        public Dictionary<string, LoadActionDelegate> LoadCustomActionsFromAssemblies(List<string> assemblyNames)
        {
            var customActions = new Dictionary<string, LoadActionDelegate>();
            foreach (var assemblyName in assemblyNames)
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(Configuration.GetAbsolutePathFromRelative(assemblyName));
                    var types = assembly.GetTypes();
                    foreach (var type in types)
                    {
                        // Only types that list ICustomActions among their interfaces are used.
                        // Types without a public parameterless constructor are skipped without a
                        // log entry.
                        var isCustomActions = type.GetInterfaces().Contains(typeof(ICustomActions));
                        if (isCustomActions)
                        {
                            var constructor = type.GetConstructor(new Type[0]);
                            if (constructor != null)
                            {
                                try
                                {
                                    var customActionType = constructor.Invoke(new object[] { }) as ICustomActions;
                                    var typeActions = customActionType.GetCustomActions();
                                    foreach (var t in typeActions)
                                    {
                                        if (!customActions.ContainsKey(t.Key))
                                        {
                                            customActions.Add(t.Key, t.Value);
                                        }
                                        else
                                        {
                                            logger.Error($"Klíč akce již existuje: {assemblyName} : {t.Key}");
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    logger.Error("Nepodařilo se inicializovat importovaný typ.", exc);
                                }
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    logger.Error("Nepodařilo se načíst assembly.", x);
                }
            }
            return customActions;
        }
    }
}

/*
 * Supplies FlexiBee-specific named actions to the KCollect state machine. The constructor fills a
 * name-to-delegate dictionary, and GetCustomActions hands out that same dictionary instance.
 * GenerateHeaderId stamps the current header with a random 20-character id and a code-book value,
 * and IsTypeParameterSet turns a mapped parameter value into Success or NotSuccess. Only
 * IsTypeParameterSet can throw, and only when it receives no parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KCollect.StateMachine;

using KCollect.Context;
using KCollect.Entities;

namespace KCollect_FlexiBee.CustomActions
{
    public class FlexiBeeCustomActions : KCollect.Library.StateMachine.ICustomActions
    {
        private Dictionary<String, LoadActionDelegate> customActions;
        // One generator for every id, so ids made in quick succession still differ.
        private static readonly Random random = new Random();

        #region Constructor

        public FlexiBeeCustomActions()
        {
            customActions = new Dictionary<string, LoadActionDelegate>();
            FillCustomActions();
        }

        #endregion

        #region Aktualni

        private void FillCustomActions()
        {
            // The keys are the names the state machine looks actions up by; Dictionary.Add throws
            // on a repeated key, so each name can be registered once.
            customActions.Add("GenerateHeaderId", GenerateHeaderId);
            customActions.Add("IsTypeParameterSet", IsTypeParameterSet);
        }

        public Dictionary<string, KCollect.StateMachine.LoadActionDelegate> GetCustomActions()
        {
            return customActions;
        }

        #endregion

        #region Actions

        private LoadActionResult GenerateHeaderId(List<ActionParameter> parameters, ref VisualStateContext context)
        {
            try
            {

                // Each of the 20 positions draws independently from the 62 characters; the upper
                // bound of Next is exclusive, so every index stays inside the string.
                char[] charArr = new char[20];
                string characters = "abcdefghijklmnopqrstuvwxyzABCEDFGHIJKLMNOPQRSTUVWXYZ1234567890";
                for (int i = 0; i < 20; i++)
                    charArr[i] = characters[random.Next(0, characters.Length)];
                context.CurrentHeader.Text3 = new String(charArr);
                // When no code-book item was found, Text1 is set to an empty string rather than
                // left unchanged.
                context.CurrentHeader.Text1 = context.FoundCodeBookItem != null ? context.FoundCodeBookItem.Text4 : String.Empty;
            }
            catch (Exception e)
            {
                // Any failure, for example a null CurrentHeader, becomes NotSuccess instead of
                // propagating to the state machine.
                return LoadActionResult.NotSuccess;
            }
            return LoadActionResult.Success;
        }

        private LoadActionResult IsTypeParameterSet(List<ActionParameter> parameters, ref VisualStateContext context)
        {
            ActionParameter par = parameters.FirstOrDefault();
            if (par != null)
            {
                String typeName = par.GetDataFromMapping(context);
                // String.Compare is case-sensitive, so only exactly "true" succeeds; "True" or a
                // null mapping result gives NotSuccess.
                if (String.Compare(typeName, "true") == 0)
                {
                    return LoadActionResult.Success;
                }
                else
                    return LoadActionResult.NotSuccess;
            }
            else
                throw new InvalidOperationException("Mapování v akci IsTypeParameterSet je chybně zadané!");
        }

        #endregion
    }
}

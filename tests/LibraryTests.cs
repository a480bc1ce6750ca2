/*
 * Covers the visual state machine with its validation class, the item validation rules with their
 * messages, and the password check functions the login manager loads. The visual machine is loaded
 * from data/visual.xml, with VisualValidation supplying both callbacks. The test moves it through
 * AutoActivate, EnterValue, KeyActivate and ManualActivate, setting context values before each
 * step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using JalmeTro.MobileForms;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.Context;
using KCollect.StateMachine;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void VisualStateMachineCreatesAHeaderAndComparesValues()
        {
            var context = new VisualStateContext(null);
            var validation = new VisualValidation(context);
            VisualStateMachine machine = StateMachine.LoadFromXml<VisualStateMachine>(
                Path.Combine(Configuration.AppPath, "data/visual.xml"), validation.ValidationFunction, validation.ActionFunction);

            // The automatic transition creates a header of type Doc with Text1 DOC-1 and makes it
            // the context's current header.
            Assert.True(machine.NextState(ActivationCondition.AutoActivate, ref context));
            Assert.Equal("header", machine.CurrentState.Identifier);
            Assert.Equal("Doc", context.CurrentHeader.Type);
            Assert.Equal("DOC-1", context.CurrentHeader.Text1);
            // a property still unset on the new header reads as an empty text
            Assert.Equal("", new ActionParameter { MappingType = VisualMappingType.Header, Property = "Text3" }.GetDataFromMapping(context));

            // With doc equal to the header's Text1, the machine reaches same and Text2 takes the
            // scanned value X.
            context.ContextValues["doc"] = "DOC-1";
            context.ContextValues["scanned"] = "X";
            Assert.True(machine.NextState(ActivationCondition.EnterValue, ref context));
            Assert.Equal("same", machine.CurrentState.Identifier);
            Assert.Equal(LoadActionResult.Success, context.LastLoadActionResult);
            Assert.Equal("X", context.CurrentHeader.Text2);

            // Once doc differs, F1 leads to different, while F2 matches no transition's parameter.
            context.ContextValues["doc"] = "OTHER";
            context.Parameter = "F2";
            Assert.False(machine.NextState(ActivationCondition.KeyActivate, ref context));
            context.Parameter = "F1";
            Assert.True(machine.NextState(ActivationCondition.KeyActivate, ref context));
            Assert.Equal("different", machine.CurrentState.Identifier);

            // an unknown rule never lets a transition pass
            Assert.False(machine.NextState(ActivationCondition.ManualActivate, ref context));
        }

        [Fact]
        public void ItemRulesCheckTypesFormatsAndEmptyValues()
        {
            var validation = new VisualValidation(new VisualStateContext(null));
            // Each rule returns its error text on failure and an empty string on success.
            Assert.Equal("Nesprávně zadané číslo.", validation.ItemValidationFunction("ValidateType", "int", "12a", "Item"));
            Assert.Equal(string.Empty, validation.ItemValidationFunction("ValidateType", "int", "12", "Item"));
            Assert.Equal("Nesprávně zadané datum.", validation.ItemValidationFunction("ValidateType", "datetime", "no date", "Item"));
            Assert.Equal(string.Empty, validation.ItemValidationFunction("ValidateType", "text", "anything", "Item"));
            Assert.Equal("Nesprávný formát. Zadejte ve formátu ^[0-9]{3}$.", validation.ItemValidationFunction("ValidateRegex", "^[0-9]{3}$", "12", "Item"));
            Assert.Equal(string.Empty, validation.ItemValidationFunction("ValidateRegex", "^[0-9]{3}$", "123", "Item"));
            // The three lookup rules refuse an empty or null value with the same message.
            Assert.Equal("Položka nemůže být prázdná", validation.ItemValidationFunction("ValidateItemInItems", "Text1", "", "Item"));
            Assert.Equal("Položka nemůže být prázdná", validation.ItemValidationFunction("ValidateItemInHeaders", "Text1", null, "Item"));
            Assert.Equal("Položka nemůže být prázdná", validation.ItemValidationFunction("ValidateHeaderInHeaders", "Text1", "", "Doc"));
            // unknown rules and rules that fail pass the value
            Assert.Equal(string.Empty, validation.ItemValidationFunction("NoSuchRule", "", "x", "Item"));
            // A malformed pattern such as ( lets the value pass instead of throwing.
            Assert.Equal(string.Empty, validation.ItemValidationFunction("ValidateRegex", "(", "x", "Item"));
        }

        [Fact]
        public void LoginProvidersCheckPlainAndSaltedSha1Passwords()
        {
            // With no extra assemblies the built-in functions are used. Under the key "" the check
            // is a plain, case-sensitive comparison, and under SHA1 it checks salted hashes.
            Configuration.AppSettings["advancedAssemblies"] = "";
            Configuration.AppSettings["passwordSalt"] = "salt";
            Dictionary<string, ValidatePasswordDelegate> functions = LoginManager.LoadFunctions();

            Assert.True(functions[""]("secret", "secret"));
            Assert.False(functions[""]("secret", "Secret"));

            // The stored form is the Base64 of SHA-1 over the UTF-8 bytes of the password followed
            // by the salt, here secretsalt.
            string stored = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("secret" + "salt")));
            Assert.True(functions["SHA1"]("secret", stored));
            Assert.False(functions["SHA1"]("wrong", stored));
        }
    }
}

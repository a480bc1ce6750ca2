using System;
using System.Collections;
using System.Reflection;
using log4net;
using JalmeTro.MobileForms.Managers;

namespace JalmeTro.MobileForms.Factories
{
	/// <summary>
	/// Keeps a static registry from a string key to a type and creates instances by key. The
	/// registry is shared by all callers, including PageFactory.
	/// </summary>
	public class ControlFactory
	{
		#region Private fields
        private static ILog logger = Logging.GetLogger(typeof(ControlFactory));
		private static readonly Hashtable registrations = new Hashtable();		
		#endregion // Private fields
        #region Private types
        private class Registration
        {
            public ConstructorInfo CustomConstructorInfo { get; private set; }

            public string Name { get; private set; }

            public ConstructorInfo NoparamConstructorInfo { get; private set; }

            public Type Type { get; private set; }

            public string Version { get; private set; }

            public Registration(string name, Type type) : this(name, type, null) { }
            public Registration(string name, Type type, ConstructorInfo customConstructorInfo)
            {
                this.Name = name;
                this.Type = type;
                this.CustomConstructorInfo = customConstructorInfo;
                // Null when the type has no public parameterless constructor; Request with null
                // data then fails inside the try and returns null.
                this.NoparamConstructorInfo = type.GetConstructor(new Type[0]);
            }
        }

        #endregion // Private types

		#region Static methods

        /// <summary>
        /// Vrati datovy typ podle zadaneho guid.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Type GetType(string guid)
        {
            if (registrations[guid] == null)
            {
                return null;
            }

            return ((Registration)registrations[guid]).Type;
        }

        /// <summary>
        /// Registration of a new control type
		/// </summary>
		/// <param name="guid"></param>
        /// <param name="type"></param>
		/// <remarks>
		/// An existing registration is kept and false is returned.
		/// </remarks>
		public static bool Register(string guid, Type type)
		{
			// The first registration for a key wins; later calls with the same key change nothing.
			if (registrations[guid] != null)
			{
				return false;
			}
            // Throws if type is null, since its Name is read.
            registrations[guid] = new Registration(type.Name, type);
			return true;
		}

        /// <summary>
        /// Registrace kontrolek
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="type"></param>
        /// <param name="version"></param>
        /// <param name="constructorTypes"></param>
        /// <returns></returns>
		public static bool Register(string guid, Type type, string version, Type[] constructorTypes)
		{
			if (registrations[guid] != null)
			{
				return false;
			}
            ConstructorInfo constructorInfo = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, constructorTypes, null);
            if (constructorInfo == null)
            {
                return false;
            }
            registrations[guid] = new Registration(type.Name, type, constructorInfo);

			return true;
		}

        /// <summary>
        /// Vytvori objekt z parametru 'guid'
        /// Provadi se kontrola, zda takovy typ vubec existuje
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static object Request(string guid)
        {
            Registration registration = (Registration)registrations[guid];
            if (registration == null)
            {
                return null;
            }

            // Uses only the parameterless constructor, even when a custom constructor was
            // registered.
            return Request(registration.Type);
        }

        /// <summary>
        /// Vytvori objekt z parametru 'type'
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object Request(Type type)
        {
            if (type == null)
            {
                return null;
            }

            // Only public parameterless constructors are found; without one constructorInfo is
            // null and Invoke throws outside the try.
            ConstructorInfo constructorInfo = type.GetConstructor(new Type[0]);
            object control = null;
            try
            {
                control = constructorInfo.Invoke(null);
            }
            catch (Exception ex)
            {
                // Constructor failures are logged and swallowed; the caller gets null.
                logger.Fatal("Nepodařilo se vytvořit objekt", ex);
            }

            return control;
        } 

        /// <summary>
        /// Vytvoření objektu s konstruktorem parametry 'data'
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static object Request(string guid, object[] data)
        {
            Registration registration = (Registration)registrations[guid];

            if (registration == null)
            {
                return null;
            }
            //pokud neodpovida datovy typ neobsahuje kofigurak s parametry
            ConstructorInfo constructorInfo = registration.CustomConstructorInfo;
            // Data can only be used with a registered custom constructor. Argument count or types
            // that do not match it end in the catch below and give null.
            if (constructorInfo == null && data != null) 
            {
                return null;
            }
            // pokud je null params, vezmu konstruktor bez params
            if(data == null)
            {
                constructorInfo = registration.NoparamConstructorInfo;
            }

            object control = null;
            // podchytnu vyjimku
            try
            {
                control = constructorInfo.Invoke(data);
            }
            catch (Exception ex)
            {
                logger.Fatal("Nepodařilo se vytvořit objekt", ex);
            }

            return control;
        }
		#endregion // Static methods
	}
}

using System;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;
using Dorvinor.PasswordReset;
using Dorvinor.vgoSSR.ResetService.Management;
using System.Collections.Generic;

namespace Dorvinor.vgoSSR.ResetService
{
    /// <summary>
    /// Holds validators in a process-wide cache keyed by assembly full name, so each assembly
    /// yields at most one validator instance.
    /// </summary>
    public sealed class ValidatorHelper
    {
        // Seal this class, make it un-inheritable
        private ValidatorHelper() { }

        private class ValidatorDictionary : Dictionary<String, ISSPRValidator>
        {
            public ValidatorDictionary(Int32 capacity) : base(capacity) { }
        }
        /// <summary>
        /// These static dictionaries are locked only inside GetValidator.
        /// </summary>
        static private ValidatorDictionary m_dctValidator = new ValidatorDictionary(20);
        static private Dictionary<String, String> m_sdNames = new Dictionary<String, String>(20);

        /// <summary>
        /// Only the first ISSPRValidatorTypeAttribute is used. If its type is not found,
        /// Activator.CreateInstance throws ArgumentNullException.
        /// </summary>
        static private ISSPRValidator FindValidator(Assembly asm)
        {
            // Look for attribute type
            Object[] oa = asm.GetCustomAttributes(typeof(ISSPRValidatorTypeAttribute), false);
            if (oa.Length == 0) return null;

            // Create instance, cast up
            ISSPRValidatorTypeAttribute attr = (ISSPRValidatorTypeAttribute)oa[0];
            return Activator.CreateInstance(asm.GetType(attr.TypeName)) as ISSPRValidator;
        }

        /// <summary>
        /// An empty path means the current directory. Every file there is tried as an assembly, and
        /// any that fails is skipped.
        /// </summary>
        static public void PreloadValidators(String strSearchPath)
        {
            if( strSearchPath == null )
                throw new ArgumentNullException();

            if (strSearchPath.Length == 0)
                strSearchPath = ".";

            String[] astrDlls = Directory.GetFiles(strSearchPath);

            foreach (String strDllName in astrDlls)
            {
                try
                {
                    Assembly asmValidateDll = Assembly.LoadFrom(strDllName);

                    // If two files report the same assembly full name, only the first one seen is
                    // initialized.
                    if (!m_dctValidator.ContainsKey(asmValidateDll.FullName))
                    {
                        ISSPRValidator validator = FindValidator(asmValidateDll);
                        if (validator != null)
                        {
                            validator.Initialize();
                            // Friendly names are recorded only here. Validators loaded later
                            // through GetValidator do not appear in ValidatorNames.
                            m_sdNames.Add(asmValidateDll.FullName, validator.FriendlyName);
                            m_dctValidator.Add(asmValidateDll.FullName, validator);
                        }

                    }
                }
                catch
                {
                    // boy, we have to ignore ALL exceptions,
                    // because some other DLLs could leave around WHOLE BUNCH of them :(,
                    // like AccessViolationException, is that fun or what. allright....
                }
            }

        }
        /// <summary>
        /// This function tries to locate a validator, both loaded or not. If a validator is not loaded,
        /// GetValidator will make an effort to find validator by attempting to load the assemlby. If the call
        /// is successfull, a new instance of validator will be created and returned to caller. The function also
        /// caches validators, so additional calls are fast.
        /// </summary>
        /// <param name="strAsmFullName">Full Assembly Name.</param>
        /// <returns></returns>
        static public ISSPRValidator GetValidator(String strAsmFullName)
        {
            if (strAsmFullName == null)
                throw new ArgumentNullException();

            // An empty name means the question has no validator, and returns null without trying
            // to load anything.
            if (strAsmFullName.Length == 0)
                return null;

            try
            {
                lock (m_dctValidator)
                {
                    // Look into dictionary, see if we already know that assembly
                    ISSPRValidator currentValidator;
                    // A cached null entry is not trusted, so discovery runs again.
                    if (m_dctValidator.TryGetValue(strAsmFullName, out currentValidator) && currentValidator != null)
                        return currentValidator;

                    // Otherwise, try discovery
                    Assembly asm = Assembly.Load(strAsmFullName);

                    currentValidator = FindValidator(asm);

                    if (currentValidator != null)
                    {
                        currentValidator.Initialize();
                        m_dctValidator.Add(strAsmFullName, currentValidator);
                        return currentValidator;
                    }
                }
            }
            catch
            {
                // this should be safe, since GetValidator should not tell the caller
                // whether the validator is installed or not
                // any errors are indicative of validator not being available
            }

            // Every failure, including a missing assembly, a missing attribute or a throwing
            // Initialize, ends as null.
            return null;
        }

        static public void CleanupValidators()
        {
            foreach (ISSPRValidator validator in m_dctValidator.Values)
            {
                // we don't really want to be boring people with exceptions,
                // but the main way to do this properly is to check existance of method before calling
                // ( and then again, you don't want validator to wrect havoc on you either )
                try
                {
                    validator.Cleanup();
                }
                catch
                {
                    // see comments above
                }
            }
            // Both caches are emptied, so later GetValidator calls reload and initialize again.
            m_sdNames.Clear();
            m_dctValidator.Clear();
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers can change the cache of friendly
        /// names.
        /// </summary>
        static public Dictionary<String, String> ValidatorNames
        {
            get { return m_sdNames; }
        }
    }
}

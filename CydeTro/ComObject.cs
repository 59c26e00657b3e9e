/*
 * Wraps one object, usually COM, and reaches its properties and methods by name, wrapping
 * object-valued results in new ComObject instances so calls can chain down an object model.
 * Construction by ProgID first attaches to a running instance and only then creates one from the
 * ProgID's type. When GetTypeFromProgID throws NotImplementedException, or
 * Marshal.GetTypeFromCLSID throws PlatformNotSupportedException, a static flag is set and matching
 * managed classes are searched for in the loaded assemblies instead. The flag is shared by every
 * instance in the process and, once set, also lets the Instance setter accept non-COM objects.
 * TransferPropertyValues copies values from the wrapped object into another object's writable
 * properties, matched by name.
 */
using System;
using System.Reflection;

namespace CydeTro
{
    /// <summary>
    /// Late-bound wrapper around one COM object. Every call goes through reflection InvokeMember,
    /// so member names are only checked at run time. Most failures come back as null, 0 or
    /// DateTime.MinValue instead of exceptions. Dispose releases a wrapped COM object through
    /// Marshal.ReleaseComObject.
    /// </summary>
    public class ComObject:IDisposable
    {
        #region Data Members

        /// <summary>
        /// The wrapped object; null until a constructor or Instance sets it, and again after
        /// Dispose. Every overload without an explicit object argument acts on it.
        /// </summary>
        private object comObject;

        /// <summary>
        /// Set where COM activation is not available (Mono): the wrapper then holds the managed
        /// stand-ins registered for the ProgIDs.
        /// </summary>
        private static bool comActivationMissing;

        #endregion

        #region Constructor & Destructor Methods

        /// <summary>
        /// Leaves the wrapper empty; until Instance is set, the overloads that act on the held
        /// object return null or their defaults.
        /// </summary>
        public ComObject()
        {
        }

        /// <summary>
        /// Only a non-null COM object is accepted here. The Instance setter throws
        /// ArgumentException for a non-COM value, except where COM activation is missing and the
        /// values are the stand-ins' managed objects.
        /// </summary>
        public ComObject(object objectInstance)
        {
            // Rejected up front because the Instance setter ignores null and would leave an empty
            // wrapper.
            if (objectInstance == null) throw new ArgumentNullException("objectInstance");

            this.Instance = objectInstance;
        }

        /// <summary>
        /// An instance already registered as running is preferred, and a new one is created only
        /// when none is found. Where COM activation is not available, the managed class registered
        /// for the ProgID is created. If the ProgID is not registered, Instance stays null and later
        /// calls return null or defaults.
        /// </summary>
        public ComObject(string progId)
        {
            Type objectType = null;

            if (string.IsNullOrEmpty(progId))
                throw new ArgumentException();

            if (comObject == null)
            {
                // Attach to the running instance (if any)
                try
                {
                    // GetActiveObject throws when no instance of the ProgID is registered in the
                    // running object table; the empty catch turns that into the creation path
                    // below.
                    comObject = System.Runtime.InteropServices.Marshal.GetActiveObject(progId);
                }
                catch { }
            }

            if (comObject == null)
            {
                // If we didn't find a running instance, create a new one.
                try
                {
                    // Returns null for an unknown ProgID rather than throwing, which leaves
                    // comObject null.
                    objectType = System.Type.GetTypeFromProgID(progId);
                }
                catch (NotImplementedException)
                {
                    // No COM activation here: the managed class registered for the ProgID is taken.
                    comActivationMissing = true;
                    // A class found here is created directly into comObject. Results from it can
                    // only be wrapped through Instance because the flag above is now set.
                    objectType = GetRegisteredType(progId);
                }
                
                if (objectType != null)
                {
                    // Exceptions from CreateInstance are not caught and propagate out of the
                    // constructor.
                    comObject = Activator.CreateInstance(objectType);
                }
            }
        }

        #endregion

        #region Public Properties

        public object Instance
        {
            get { return comObject; }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the held object.
                if (value != null)
                {
                    // A non-COM value passes only after some constructor or GetTypeFromCLSID has
                    // set the static flag earlier in this process.
                    if (!value.GetType().IsCOMObject && !comActivationMissing)
                    {
                        throw new ArgumentException("Object is not a COM Object!", value.GetType().ToString());
                    }
                    else
                    {
                        comObject = value;
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads a parameterless property of the held object; a missing member, a COM error or an
        /// empty wrapper all give null.
        /// </summary>
        public object GetProperty(string propertyName)
        {
            object returnValue = null;

            returnValue = GetProperty(comObject, propertyName);

            return returnValue;
        }

        /// <summary>
        /// A null property value gives string.Empty, never null.
        /// </summary>
        public string GetPropertyStringValue(string propertyName)
        {
            object propertyValue = null;
            string sPropertyValue = string.Empty;

            propertyValue = GetProperty(comObject, propertyName);

            if (propertyValue != null)
            {
                sPropertyValue = propertyValue.ToString();
            }

            return sPropertyValue;
        }

        /// <summary>
        /// Convert.ToInt64 accepts numeric types and numeric text, e.g. "42" gives 42. A failed
        /// read or a failed conversion such as "abc" leaves 0, so a result of 0 may mean either.
        /// </summary>
        public long GetPropertyLongValue(string propertyName)
        {
            object propertyValue = null;
            long longPropertyValue = 0;

            propertyValue = GetProperty(comObject, propertyName);

            if (propertyValue != null)
            {
                try
                {
                    longPropertyValue = Convert.ToInt64(propertyValue);
                }
                catch
                {
                }
            }

            return longPropertyValue;
        }

        public object GetProperty(object obj, string propertyName)
        {
            object returnValue = null;

            // The cast selects the object[] overload with a null array, so InvokeMember receives
            // no arguments.
            returnValue = GetProperty(obj, propertyName, (object[])null);

            return returnValue;
        }

        public object GetProperty(object obj, string propertyName, object value)
        {
            object returnValue = null;
            object[] parameters = null;

            if (obj != null)
            {
                // A null value means no argument at all rather than one null argument.
                if (value != null)
                {
                    parameters = new object[1];
                    parameters[0] = value;
                }

                returnValue = GetProperty(obj, propertyName, parameters);
            }

            return returnValue;
        }

        public object GetProperty(object obj, string propertyName, object value1, object value2)
        {
            object returnValue = null;
            object[] parameters = null;

            if (obj != null)
            {
                // Both values are always passed, even when null, so a two-argument indexed
                // property receives explicit nulls.
                parameters = new object[2];
                parameters[0] = value1;
                parameters[1] = value2;

                returnValue = GetProperty(obj, propertyName, parameters);
                parameters = null;
            }

            return returnValue;
        }

        public int GetPropertyIntValue(object obj, string propertyName, object[] parameters = null)
        {
            int integerValue = 0;
            object propertyValue = null;

            propertyValue = GetProperty(obj, propertyName, parameters);

            if (propertyValue != null)
            {
                // Parses the text form, so "12.5" or a number beyond Int32 gives 0, unlike
                // Convert.ToInt64 in GetPropertyLongValue. TryParse writes 0 on failure.
                Int32.TryParse(propertyValue.ToString(), out integerValue);
            }

            return integerValue;
        }

        public DateTime GetPropertyDateTimeValue(object obj, string propertyName, object[] parameters = null)
        {
            DateTime dateTimeValue;
            object propertyValue = null;

            dateTimeValue = DateTime.MinValue;
            propertyValue = GetProperty(obj, propertyName, parameters);

            if (propertyValue != null)
            {
                // TryParse uses the current culture and writes MinValue again on failure, so
                // MinValue marks both a missing property and an unparsable one.
                DateTime.TryParse(propertyValue.ToString(), out dateTimeValue);
            }

            return dateTimeValue;
        }

        public object GetProperty(object obj, string propertyName, object[] parameters)
        {
            object returnValue = null;
            // OptionalParamBinding lets members with optional parameters be called with fewer
            // arguments.
            BindingFlags getProperty = BindingFlags.GetProperty | BindingFlags.OptionalParamBinding;
            Binder callBinder = null;

            if (obj != null)
            {
                try
                {
                    // For a COM object, GetType gives its runtime-callable wrapper type, so
                    // InvokeMember dispatches the name late-bound through IDispatch.
                    returnValue = obj.GetType().InvokeMember(
                    propertyName, getProperty, callBinder, obj, parameters);
                }
                catch 
                {
                    // Every exception, whether a missing member, wrong arguments or a COM error,
                    // gives null.
                    returnValue = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Same lookup as the object[] overload, but on another wrapper's Instance, with the result
        /// wrapped. A wrapper with a null Instance throws inside the try and so yields null.
        /// </summary>
        public ComObject GetProperty(ComObject obj, string propertyName, object[] parameters)
        {
            object returnValue = null;
            ComObject comObject = null;
            BindingFlags getProperty = BindingFlags.GetProperty | BindingFlags.OptionalParamBinding;
            Binder callBinder = null;

            if (obj != null)
            {
                try
                {
                    returnValue = obj.Instance.GetType().InvokeMember(
                    propertyName, getProperty, callBinder, obj.Instance, parameters);
                }
                catch
                {
                    returnValue = null;
                }

                if (returnValue != null)
                {
                    // Wrapping goes through the Instance setter, outside the try, so this suits
                    // object-valued properties. A plain result such as a string throws
                    // ArgumentException here unless the static flag is set.
                    comObject = new ComObject(returnValue);
                }
            }

            return comObject;
        }

        public ComObject GetComObjectProperty(string propertyName)
        {
            object returnValue = null;
            ComObject comObject = null;

            // Returns null when the property is missing or null; a non-COM result meets the same
            // Instance rule as above.
            returnValue = GetProperty(this.comObject, propertyName);

            if (returnValue != null)
            {
                comObject = new ComObject(returnValue);
            }

            return comObject;
        }

        /// <summary>
        /// An empty member name invokes the object's default member, the usual indexer of COM
        /// collections. The index is passed unchanged, so whether it starts at 0 or 1 depends on
        /// the collection.
        /// </summary>
        public ComObject GetComObjectItem(int index)
        {
            object returnValue = null;
            ComObject comObject = null;

            try
            {
                // Any error, including a null held object, is swallowed and gives null.
                returnValue = this.comObject.GetType().InvokeMember(
                string.Empty, BindingFlags.InvokeMethod, null, this.comObject, new object[] { index });
            }
            catch
            {
            }

            if (returnValue != null)
            {
                comObject = new ComObject(returnValue);
            }

            return comObject;
        }

        public ComObject GetComObjectProperty(string propertyName, object value)
        {
            object returnValue = null;
            ComObject comObject = null;

            // A null value calls the property with no argument, as in the three-argument
            // GetProperty overload.
            returnValue = GetProperty(this.comObject, propertyName, value);

            if (returnValue != null)
            {
                comObject = new ComObject(returnValue);
            }

            return comObject;
        }

        public void SetProperty(string propertyName, object value)
        {
            SetProperty(comObject, propertyName, value);
        }

        /// <summary>
        /// As with the getters, a null value sends no argument. Every failure is swallowed, so a
        /// failed set gives no sign.
        /// </summary>
        public void SetProperty(object obj, string propertyName, object value)
        {
            object[] propertyValue = null;
            BindingFlags setProperty = BindingFlags.SetProperty | BindingFlags.OptionalParamBinding;
            Binder callBinder = null;

            if (obj != null)
            {
                if (value != null)
                {
                    propertyValue = new object[1];
                    propertyValue[0] = value;
                }

                try
                {
                    obj.GetType().InvokeMember(
                    propertyName, setProperty, callBinder, obj, propertyValue);
                }
                catch 
                {

                }
            }
        }

        /// <summary>
        /// With this overload, a null value means the method is called with no arguments.
        /// </summary>
        public object InvokeMethod(string methodName, object value)
        {
            object returnValue = null;

            returnValue = InvokeMethod(comObject, methodName, value);

            return returnValue;

        }

        /// <summary>
        /// Calling with no arguments passes an empty array.
        /// </summary>
        public object InvokeMethod(string methodName, params object[] parameters)
        {
            object returnValue = null;

            returnValue = InvokeMethod(comObject, methodName, parameters);

            return returnValue;

        }

        public object InvokeMethod(object obj, string methodName, object value)
        {
            object returnValue = null;
            object[] methodParam = null;

            if (obj != null)
            {
                if (value != null)
                {
                    methodParam = new object[1];
                    methodParam[0] = value;
                }

                returnValue = InvokeMethod(obj, methodName, methodParam);
            }

            return returnValue;

        }

        /// <summary>
        /// Only MissingMethodException is handled here. Any other error raised by the call
        /// propagates to the caller, unlike in the property getters.
        /// </summary>
        public object InvokeMethod(object obj, string methodName, params object[] parameters)
        {
            object returnValue = null;
            BindingFlags invokeMethod = BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding;
            Binder callBinder = null;

            if (obj != null)
            {
                try
                {
                    returnValue = obj.GetType().InvokeMember(
                    methodName, invokeMethod, callBinder, obj, parameters);
                }
                catch(MissingMethodException)
                {
                    // A missing method is retried once on the base type; if that is missing too,
                    // the result is null.
                    if (obj.GetType().GetTypeInfo().BaseType != null)
                    {
                        try
                        {
                            returnValue = obj.GetType().GetTypeInfo().BaseType.InvokeMember(
                              methodName, invokeMethod, callBinder, obj, parameters);
                        }
                        catch (MissingMethodException)
                        {
                        }
                    }
                }
            }

            return returnValue;
        }

        public ComObject InvokeComObjectMethod(string methodName, object value)
        {
            object returnValue = null;
            ComObject comObject = null;

            // A non-COM return value meets the same Instance rule when it is wrapped.
            returnValue = InvokeMethod(this.comObject, methodName, value);

            if (returnValue != null)
            {
                comObject = new ComObject(returnValue);
            }

            return comObject;
        }

        public ComObject InvokeComObjectMethod(string methodName, params object[] parameters)
        {
            object returnValue = null;
            ComObject comObject = null;

            // A null result gives a null wrapper rather than an empty one.
            returnValue = InvokeMethod(this.comObject, methodName, parameters);

            if (returnValue != null)
            {
                comObject = new ComObject(returnValue);
            }

            return comObject;
        }

        /// <summary>
        /// Gives the name of whatever method called GetCalledMethod, or an empty string when that
        /// stack frame is absent.
        /// </summary>
        internal string GetCalledMethod()
        {
            string calledMethodName = string.Empty;
            System.Reflection.MethodBase calledMethodBase = null;

            calledMethodBase = GetCalledMethodBase();

            if (calledMethodBase != null)
            {
                calledMethodName = calledMethodBase.Name;
                calledMethodBase = null;
            }

            return calledMethodName;
        }

        /// <summary>
        /// Each writable public property of parentClass is read from the held object under the same
        /// name. Recognised types are converted; all others are skipped.
        /// </summary>
        internal void TransferPropertyValues(object parentClass)
        {
            string typeName = string.Empty;
            object propValue = null;

            if (parentClass != null)
            {
                foreach (PropertyInfo propInfo in parentClass.GetType().GetProperties())
                {
                    // Each property has its own try, so a failure skips only that property and
                    // leaves its current value.
                    try
                    {
                        if (propInfo.CanWrite)
                        {
                            typeName = propInfo.PropertyType.ToString();

                            if (!string.IsNullOrEmpty(typeName))
                            {
                                // Matching is on the full type name, so a nullable type such as
                                // Nullable of Int32 falls to default and is skipped.
                                switch (typeName)
                                {
                                    case "System.Boolean":
                                    case "System.Byte":
                                    case "System.Char":
                                    case "System.DateTime":
                                    case "System.Decimal":
                                    case "System.Double":
                                    case "System.Int16":
                                    case "System.Int32":
                                    case "System.Int64":
                                    case "System.SByte":
                                    case "System.Single":
                                    case "System.String":
                                    case "System.UInt16":
                                    case "System.UInt32":
                                    case "System.UInt64":
                                        propValue = GetProperty(propInfo.Name);
                                        // ChangeType converts the value, e.g. a COM Int32 into a
                                        // Double property. A null value for a value type throws,
                                        // which leaves that property unchanged.
                                        propInfo.SetValue(parentClass, 
                                            Convert.ChangeType(propValue, propInfo.PropertyType));
                                        break;

                                    case "System.Object":
                                        propValue = GetProperty(propInfo.Name);
                                        propInfo.SetValue(parentClass, propValue);
                                        break;

                                    default:
                                        if (propInfo.PropertyType.IsEnum)
                                        {
                                            propValue = GetProperty(propInfo.Name);

                                            if (propValue != null)
                                            {
                                                // Enum.Parse accepts either a member name or numeric
                                                // text, so a COM value of 2 sets the member whose
                                                // value is 2.
                                                propInfo.SetValue(parentClass,
                                                    Enum.Parse(propInfo.PropertyType, Convert.ToString(propValue)));
                                            }
                                        }
                                        break;
                                }                                                        
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
    
        #endregion

        #region Private Methods

        /// <summary>
        /// The managed class of the loaded assemblies whose ProgId attribute names the ProgID; null
        /// when there is none.
        /// </summary>
        private static Type GetRegisteredType(string progId)
        {
            // Reads the ProgId attribute of every loaded type; the first exact, case-sensitive
            // match wins.
            return FindLoadedType(type =>
            {
                System.Runtime.InteropServices.ProgIdAttribute progIdAttribute = (System.Runtime.InteropServices.ProgIdAttribute)
                    Attribute.GetCustomAttribute(type, typeof(System.Runtime.InteropServices.ProgIdAttribute));
                return progIdAttribute != null && progIdAttribute.Value == progId;
            });
        }

        /// <summary>
        /// The type registered for the CLSID; where COM activation is not available, the managed
        /// class of the loaded assemblies whose Guid attribute names the CLSID, or null.
        /// </summary>
        internal static Type GetTypeFromCLSID(Guid clsid)
        {
            try
            {
                return System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(clsid);
            }
            catch (PlatformNotSupportedException)
            {
                // Sets the shared flag, so from now on every ComObject accepts managed instances.
                comActivationMissing = true;
                // An explicit Guid attribute is required because Type.GUID also returns a
                // generated value for types that have none.
                return FindLoadedType(type => type.IsClass && type.GUID == clsid
                    && Attribute.IsDefined(type, typeof(System.Runtime.InteropServices.GuidAttribute)));
            }
        }

        /// <summary>
        /// The first type of the loaded assemblies that matches; null when none does.
        /// </summary>
        private static Type FindLoadedType(Func<Type, bool> match)
        {
            // The type met first in GetAssemblies order wins when several match.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // An assembly whose types cannot all be loaded is skipped whole, even if a
                // matching type in it did load.
                try
                {
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (match(type))
                        {
                            return type;
                        }
                    }
                }
                catch (ReflectionTypeLoadException)
                {
                }
            }
            return null;
        }

        private MethodBase GetCalledMethodBase()
        {
            System.Diagnostics.StackTrace stackTrace = null;
            System.Diagnostics.StackFrame stackFrame = null;
            MethodBase calledMethodBase = null;

            stackTrace = new System.Diagnostics.StackTrace();
            // Frame 0 is GetCalledMethodBase and frame 1 is GetCalledMethod, so frame 2 is their
            // caller. The index holds only while this call chain stays two levels deep.
            stackFrame = stackTrace.GetFrame(2);
            
            if (stackFrame != null)
            {
                calledMethodBase = stackFrame.GetMethod();
                stackFrame = null;
            }
            
            stackTrace = null;

            return calledMethodBase;
        }

        internal void ReleaseComObject(object obj)
        {
            // Non-COM objects are left alone, so Dispose does nothing to managed fallback objects.
            if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
            {
                // Releases one reference on the object's runtime-callable wrapper.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
        }

        #endregion
    
        #region Interface IDispose Implementation

        public void Dispose()
        {
            if (comObject != null)
            {
                ReleaseComObject(comObject);
                // Cleared so that a second Dispose does nothing and later calls see an empty
                // wrapper that returns defaults.
                comObject = null;
            }
        }

        #endregion
    }
}

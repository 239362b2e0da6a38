/*
 * Builds an instance of T from a device's PropertyDictionary, guided by PropertyDictNameAttribute
 * tags on T's properties. Convert first gives every non-simple property of a new T a fresh
 * instance, recursively, with List<> properties getting an empty list. It then walks the
 * properties again. Tagged simple properties read a dictionary entry by key and convert it to the
 * property type. Tagged properties whose attribute names a provider type get the result of that
 * type's GetValue(Device), and untagged nested objects are filled recursively. When nothing at the
 * top level or below receives a value, Convert returns null.
 */
using LorraVex.Logs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LorraVex.Devices.Properties
{

    /// <summary>
    /// T needs a public parameterless constructor. Nested property types that cannot be created
    /// stay unset, because the initialiser's catch skips them.
    /// </summary>
    public class PropertyDictonaryToObjectService<T> where T : new()
    {
        private readonly ILogger _logger;
        private T model;

        /// <summary>
        /// Constructor requires logger because drivers don't have access to logger, which can
        /// break the library
        /// </summary>
        /// <param name="logger">ILogger with NorsaFen.CurrentSession.Logger, Device.Logger</param>
        public PropertyDictonaryToObjectService(ILogger logger)
        {
            _logger = logger;
            // One model instance is created per service. Every Convert call fills and returns a
            // new object.
            model = new T();
        }

        /// <summary>
        /// Parses the properties of <paramref name="device"/> to an instance of Type <typeparamref name="T"/>
        /// using the properties PropertyDictNameAttribute.
        /// This method recursively converts properties that are objects
        /// </summary>
        /// <param name="device">The device whose property dictionary is read</param>
        /// <returns>Type <typeparamref name="T"/> object populated from the values of
        /// <paramref name="device"/></returns>
        public T Convert(Device device)
        {
            // The ref call can replace result with null when no property was filled; the cast then
            // yields null for a reference-type T.
            object result = InitializeObjectRecursive(new T());
            AssignPropertyValuesToModel(device, ref result);
            return (T)result;
        }

        /// <summary>
        /// Checks if each property value of <paramref name="obj"/> is null.
        /// If yes then initializes that and assigns it to <paramref name="obj"/>'s property.
        /// </summary>
        /// <param name="obj">object to initialise</param>
        private object InitializeObjectRecursive(object obj)
        {
            IEnumerable<PropertyInfo> runtimeProperties = obj.GetType().GetRuntimeProperties();
            foreach (PropertyInfo runtimeProperty in runtimeProperties)
            {
                try
                {
                    // Simple types keep their default. List<> gets an empty list and is not
                    // recursed into. Any other type is replaced by a new instance and filled
                    // recursively, even when it already had a value. A type that cannot be created
                    // or assigned is skipped by the catch.
                    if (IsSimpleType(runtimeProperty.PropertyType))
                    {
                        continue;
                    }
                    if (IsGenericList(runtimeProperty.PropertyType))
                    {
                        object initializedProperty = Activator.CreateInstance(runtimeProperty.PropertyType);
                        runtimeProperty.SetValue(obj, initializedProperty);
                        continue;
                    }
                    object initializedValue = Activator.CreateInstance(runtimeProperty.PropertyType);
                    runtimeProperty.SetValue(obj, initializedValue);
                    InitializeObjectRecursive(initializedValue);
                }
                catch (Exception)
                {
                    continue;
                }
            }
            return obj;
        }

        /// <summary>
        /// Assigns the values of each of the obj's properties from the device's properties.
        /// If obj has complex type properties, assigns the values recursively.
        /// </summary>
        /// <param name="device">Device whose PropertyDictionary contains the parameters</param>
        /// <param name="model">model Object to parse the device into</param>
        private void AssignPropertyValuesToModel(Device device, ref object model)
        {
            PropertyDictionary propertyEntries = device.DeviceProperties;
            IEnumerable<PropertyInfo> runtimeProperties = model.GetType().GetRuntimeProperties();
            // Becomes true as soon as any single property here, or in a nested object, receives a
            // value.
            bool allPropertiesInitialized = false;
            foreach (PropertyInfo runtimeProperty in runtimeProperties)
            {
                Type type = runtimeProperty.PropertyType;
                if (IsSimpleType(type))
                {
                    // Evaluate with attributes 
                    if (HasPropertyDictNameAttribute(runtimeProperty))
                    {

                        // A provider type in the attribute takes priority over the dictionary key.
                        if (IsNamedParameterGetPropertyValueNoNull(runtimeProperty))
                        {
                            object result2 = GetPropertyValueFromCallBack(runtimeProperty, device, model);
                            // The provider's result is assigned exactly as returned, without
                            // ChangeType. It counts as filled even when it is null.
                            runtimeProperty.SetValue(model, result2);
                            allPropertiesInitialized = true;
                            continue;
                        }
                        //Evaluate for Simple types
                        string key = GetKeyFromAttribute(runtimeProperty);
                        // This is an exact key match on the dictionary itself rather than through
                        // GetProperty, so dotted DeviceChannel sub-paths are not resolved. A
                        // missing key leaves the property at its default and does not count as
                        // filled.
                        if (propertyEntries.ContainsKey(key))
                        {
                            object result = GetPropertyValueByKey(propertyEntries, key, runtimeProperty, model);
                            // ChangeType converts the stored value to the property type; for
                            // example, a stored string "42" becomes the Int32 42. A failed
                            // conversion throws out of Convert.
                            result = System.Convert.ChangeType(result, type);
                            runtimeProperty.SetValue(model, result);
                            allPropertiesInitialized = true;
                        }
                    }
                    else
                    {
                        continue;
                        // if it does not have attribute
                    }
                }
                // Evaluate complex object
                else if (HasPropertyDictNameAttribute(runtimeProperty))
                {
                    // Tagged complex properties are filled only through a provider; a key alone is
                    // ignored for them.
                    if (IsNamedParameterGetPropertyValueNoNull(runtimeProperty))
                    {
                        object result2 = GetPropertyValueFromCallBack(runtimeProperty, device, model);
                        runtimeProperty.SetValue(model, result2);
                        allPropertiesInitialized = true;
                    }
                    else
                        // model object has property with object type
                        continue;
                }
                else
                {
                    if(!IsGenericList(type))
                    {
                        // Recursion works on the instance that InitializeObjectRecursive created.
                        // If nothing inside it is filled, only the local complexObject becomes
                        // null, and the property keeps its empty instance.
                        object complexObject = runtimeProperty.GetValue(model);
                        if (complexObject != null)
                        {
                            AssignPropertyValuesToModel(device, ref complexObject);
                            if (complexObject != null)
                            {
                                allPropertiesInitialized = true;
                            }
                        }
                    }
                }
            }

            if (!allPropertiesInitialized)
            {
                // Setting model to null through ref tells the caller, whether the level above or
                // Convert, that this object received nothing.
                model = null;
            }
        }

        private bool IsNamedParameterGetPropertyValueNoNull(PropertyInfo propertyInfo)
        {
            PropertyDictNameAttribute attribute = propertyInfo.GetCustomAttribute(typeof(PropertyDictNameAttribute)) as PropertyDictNameAttribute;

            return attribute?.GetPropertyValue != null;
        }

        private object GetPropertyValueFromCallBack(PropertyInfo propertyInfo, Device device, object obj)
        {
            object result = null;
            PropertyDictNameAttribute attribute = propertyInfo.GetCustomAttribute(typeof(PropertyDictNameAttribute)) as PropertyDictNameAttribute;
            // The provider type needs a parameterless constructor and a public GetValue(Device)
            // method. A failure to create it throws to the caller. A missing method, or an
            // exception inside GetValue, is logged and gives null.
            Type type = attribute.GetPropertyValue;
            object cls = Activator.CreateInstance(type);
            MethodInfo methodInfo = type.GetRuntimeMethod("GetValue", new Type[] { typeof(Device) });
            try
            {
                result = methodInfo.Invoke(cls, new object[] { device });
            }
            catch (Exception e)
            {
                _logger.Error($"PropertyDictonaryToObjectService.GetPropertyValueFromCallBack() : Failed to invoke method on {propertyInfo.Name} with exception {e.Message}");
                result = null;
            }
            return result;
        }
        private TType CastTo<TType>(object value)
        {
            return (TType)value;
        }

        private object GetPropertyValueByKey(PropertyDictionary keyValuePairs, string key, PropertyInfo propertyInfo, object model)
        {
            if (keyValuePairs.ContainsKey(key))
            {
                var entry = keyValuePairs[key];
                // Returns the raw stored value; the caller converts it to the property type.
                return entry.GetPropertyValue().Value;
            }
            else
                return propertyInfo.GetValue(model);
        }

        private string GetKeyFromAttribute(PropertyInfo propertyInfo)
        {
            PropertyDictNameAttribute attribute = propertyInfo.GetCustomAttribute(typeof(PropertyDictNameAttribute)) as PropertyDictNameAttribute;
            return attribute?.PropertyName;
        }

        private bool HasPropertyDictNameAttribute(PropertyInfo propertyInfo)
        {
            return propertyInfo.GetCustomAttribute(typeof(PropertyDictNameAttribute)) != null;
        }

        private bool IsGenericList(Type type)
        {
            var typeInfo = type.GetTypeInfo();
            // Only the exact List<> definition counts. Arrays and other collection types go down
            // the complex-object path.
            return typeInfo.IsGenericType && typeof(List<>) == type.GetGenericTypeDefinition();
        }

        private bool IsSimpleType(Type type)
        {
            Type[] simpleTypes =
               {
                typeof(Enum),
                typeof(String),
                typeof(Char),
                typeof(Guid),

                typeof(Boolean),
                typeof(Byte),
                typeof(Int16),
                typeof(Int32),
                typeof(Int64),
                typeof(Single),
                typeof(double),
                typeof(Decimal),

                typeof(SByte),
                typeof(UInt16),
                typeof(UInt32),
                typeof(UInt64),
                typeof(DateTime),
                typeof(DateTimeOffset),
                typeof(TimeSpan),

                typeof(string)
        };

            // Uses exact Type equality against the list, so a type counts as simple only when it
            // is listed itself.
            return simpleTypes.Any(t => t.Equals(type));
        }
    }
}

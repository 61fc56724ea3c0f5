using System;
using System.Reflection;

namespace NexoSfera
{
    /// <summary>
    /// Zmienne przekazane do kontekstu Sfery: obiekt (zwykle anonimowy) zbudowany przez wywołującego.
    /// Wartości są czytane po nazwie właściwości.
    /// </summary>
    class SferaVariables : MarshalByRefObject
    {
        public SferaVariables(object value, Type dynamicType)
        {
            Value = value;
            DynamicType = dynamicType;
        }

        public object Value { get; }

        public Type DynamicType { get; }

        public bool HasVariables => Value != null && DynamicType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Length > 0;

        /// <summary>Wartość właściwości o podanej nazwie; null, gdy jej nie ma.</summary>
        public object GetValue(string name)
        {
            var property = DynamicType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            return property == null ? null : property.GetValue(Value, null);
        }
    }
}

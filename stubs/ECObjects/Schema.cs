// Stand-in for the host's EC schema types that ECInstanceInfor.cs names: a property, the class
// that defines it, and the display category the host keeps for each of the class's properties.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public interface IECProperty
    {
        string Name { get; }
        ECClass ClassDefinition { get; }
    }

    public class ECProperty : IECProperty
    {
        public ECProperty(string name, ECClass classDefinition)
        {
            Name = name;
            ClassDefinition = classDefinition;
        }

        public string Name { get; }
        public ECClass ClassDefinition { get; }
    }

    public class ECClass
    {
        /// <summary>
        /// The category the host shows each property under, keyed by property name.
        /// </summary>
        public Dictionary<string, ECCategory> Categories = new Dictionary<string, ECCategory>();
    }

    public class ECCategory
    {
        public string Name;
        public int Precedence;
        public bool ReadOnly;
        public string Information;
    }
}
